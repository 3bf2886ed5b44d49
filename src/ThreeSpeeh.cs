/*
 * Plays the eight-line school-gate scene one line per left click, using the second portrait only
 * for index 3. After the eighth line it hides the text and sets setbutton, so the unduck button
 * appears on the following click.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ThreeSpeeh : MonoBehaviour
{
    public Text ThreeText;
    public Image PortraitImg;
    public Sprite[] sprites;
    public Button unduck;
    int i = 0;

    bool setbutton;

    List<string> Speechs = new List<string>();
    List<Sprite> portraits = new List<Sprite>();
    void Start()
    {

        Speechs.Add("ㅎ...ㅓ...억.... 헉.... 얏다....!! 드디어 도착했어");
        Speechs.Add("마침내 언덕을 다 올랐다.이제 교실까지 들어가면 되는데...!");
        Speechs.Add("선도부가 앞을 막아섰다!");
        Speechs.Add("자가진단하고 손소독해주세요");
        Speechs.Add("크윽...! 여기서 막힐순없지!!");
        Speechs.Add("손소독제를 뿌리려고 누르자...!");
        Speechs.Add("여기 손소독제 왜 이래!!");
        Speechs.Add("손소독제가 여러 갈래로 뿜어져 나왔다.");



        portraits.Add(sprites[0]);
        portraits.Add(sprites[1]);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            ThreeText.text = Speechs[i];
            PortraitImg.sprite = sprites[0];
            unduck.gameObject.SetActive(setbutton);



            if (i == 3)
            {
                PortraitImg.sprite = sprites[1];


            }

            i++;
            // Indices 0 to 7 cover the eight lines. The click that shows index 7 makes i 8, which
            // ends the scene and restarts i at 0.
            if (i > 7)
            {
                Debug.Log("1");
                ThreeText.gameObject.SetActive(false);
                setbutton = true;

                i = 0;
            }
        }
    }
}
