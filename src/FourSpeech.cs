/*
 * Steps through seventeen classroom lines, one per left click, and picks the portrait by line
 * index. The unduck button takes setbutton's value at the start of each click, before the index
 * advances. So it turns on only on the click after the last line, once the text is hidden and
 * setbutton is set.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FourSpeech : MonoBehaviour
{
    public Text FourText;
    public Image PortraitImg;
    public Sprite[] sprites;
    public Button unduck;
    int i = 0;

    bool setbutton;

    List<string> Speechs = new List<string>();
    List<Sprite> portraits = new List<Sprite>();
    void Start()
    {

        Speechs.Add("1학년 층은 2층이다. 서둘러 계단을 올라가 교실에 도착했다.");
        Speechs.Add("교실로 들어가 주변을 둘러보았다.");
        Speechs.Add("어이어이... 여기가 1반인가...");
        Speechs.Add("늦게 와서 적당히 빈 자리에 앉았다.");
        Speechs.Add("아...안녕... ");
        Speechs.Add("처음 보는 애들과 인사를 나눴다");
        Speechs.Add("운좋게 호감이 드는 옆자리에 앉았다.");
        Speechs.Add("소심해보이지만 엄청 귀여운 아이인걸?");
        Speechs.Add("얼굴이 조금 붉은데 나에게 호감이 있는걸까나?");
        Speechs.Add("내가 이케맨걸 어떡해.");
        Speechs.Add("[드르륵-]");
        Speechs.Add("그때 문을 열고 누군가 들어왔다.");
        Speechs.Add("출석부를 들고있는걸보니 선생님인가?");
        Speechs.Add("모두들 수업하려 이동하렴");
        Speechs.Add("일단 수업을 하러 2층으로 가자");
        Speechs.Add("문제는... 어제 늦게 자서 그런가...점점 눈이 감겨온다...");
        Speechs.Add("점점 눈이 감겨온다...");


        portraits.Add(sprites[0]);
        portraits.Add(sprites[1]);
        portraits.Add(sprites[2]);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            // The text is still written after the text object is hidden, because i restarts at 0
            // and clicks keep being handled.
            FourText.text = Speechs[i];
            PortraitImg.sprite = sprites[0];
            unduck.gameObject.SetActive(setbutton);

            // The default portrait is sprites[0]. Indices 4, 10 and 13 override it, with 10 and 13
            // both using sprites[2], so the click showing index 10 gets the third sprite.
            switch (i)
            {

                case 4:
                    PortraitImg.sprite = sprites[1];
                    break;

                case 10:
                    PortraitImg.sprite = sprites[2];
                    break;

                case 13:
                    PortraitImg.sprite = sprites[2];
                    break;

            }

            i++;
            // Seventeen lines give indices 0 to 16, so showing index 16 makes i 17 and ends the
            // scene.
            if (i > 16)
            {
                Debug.Log("1");
                FourText.gameObject.SetActive(false);
                setbutton = true;

                i = 0;
            }
        }
    }
}
