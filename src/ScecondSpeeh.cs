/*
 * Plays the fourteen-line morning scene one line per left click, choosing the portrait by index.
 * The unduck button takes setbutton's value before the index advances. So it appears on the click
 * after the last line, once the text has been hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ScecondSpeeh : MonoBehaviour
{
    public Text SecondText;
    public Image PortraitImg;
    public Sprite[] sprites;
    public Button unduck;
    int i = 0;

    bool setbutton;

    List<string> Speechs = new List<string>();
    List<Sprite> portraits = new List<Sprite>();
    void Start()
    {

        Speechs.Add("[우당탕탕-]");
        Speechs.Add("어휴~늦게 일어나서 밥도 못 먹고 이게 뭐니!");
        Speechs.Add("토스트 만들었으니 이거라도 먹으면서 가!!");
        Speechs.Add("오오! 오카상, 고마워! 잇테쿠루~");
        Speechs.Add("다녀오렴~");
        Speechs.Add("빵을 입에 물고 현관을 나섰다.");
        Speechs.Add("나도 오늘부터 고등학생! \n게임을 만드는 고등학교라니...");
        Speechs.Add("내가 안 갈수는 없잖아! \n기다려라 디지텍!");
        Speechs.Add("그나저나 빨리 뛰어야해!!");
        Speechs.Add("첫날부터 지각하게 생겼어...!");
        Speechs.Add("엄청나게 빠른 속도로 달리기 시작했다.");
        Speechs.Add("허억..허억....언덕이다");
        Speechs.Add("입학설명회 때 와봐서 알지만 여기 언덕....");
        Speechs.Add("엄청 높아!!");




        portraits.Add(sprites[0]);
        portraits.Add(sprites[1]);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            SecondText.text = Speechs[i];
            // Every click starts from sprites[0], so the override below lasts one line only. For
            // example, index 2 shows sprites[1], and index 3 goes back to sprites[0].
            PortraitImg.sprite = sprites[0];

            unduck.gameObject.SetActive(setbutton);



            switch (i)
            {

                case 1:
                    PortraitImg.sprite = sprites[1];
                    break;

                case 2:
                    PortraitImg.sprite = sprites[1];
                    break;

                case 4:
                    PortraitImg.sprite = sprites[1];
                    break;

            }

            i++;
            // Indices 0 to 13 cover the fourteen lines, so showing index 13 makes i 14 and ends
            // the scene.
            if (i > 13)
            {
                Debug.Log("1");
                SecondText.gameObject.SetActive(false);
                setbutton = true;
                i = 0;
            }
        }
    }
}
