/*
 * Steps through twelve dialogue lines on left clicks, showing the line at index i and a matching
 * portrait. After the last line the text hides and the gyobok button becomes available.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FirstSpeeh : MonoBehaviour
{
    List<string> Speechs = new List<string>();
    public Text FirstText;
    public Image PortraitImg;
    public Button gyobok;
    private int i = 0;
    /// <summary>
    /// Becomes true only after the last line and is applied on the following click, so the button
    /// appears one click after the text hides.
    /// </summary>
    bool setbutton;
    List<Sprite> portraits = new List<Sprite>();
    public Sprite[] sprites;

    
    void Start()
    {
        Speechs.Add("쿨....쿨.....Zzzz....");
        Speechs.Add("[따르르르ㅡ르르르를!!!!!]");
        Speechs.Add("얘, 지금 시간이 몇 신데 아직도 준비를 안하니!!!!");
        Speechs.Add("너 지금 안 일어나면 지각이다!!");
        Speechs.Add("헉!(벌떡-) 지각이라구? 지금이 몇 분이지?");
        Speechs.Add("시계를 확인해보니 8:00이라고 적혀있다.");
        Speechs.Add("우와아아앗!!! 지금 안나가면 지각이잖아!!!");
        Speechs.Add("그러게 어제 누가 밤새랬니?");
        Speechs.Add("누가 입학 첫날 전부터 3시에 자!");
        Speechs.Add("윽…");
        Speechs.Add("할 말이 없다. 그보다 시간은 계속해서 지나고 있다!");
        Speechs.Add("어서 준비를 하지 않으면 지각해버린다구?");

        portraits.Add(sprites[0]);
        portraits.Add(sprites[1]);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {

            FirstText.text = Speechs[i];
            gyobok.gameObject.SetActive(setbutton);
            switch (i)
            {
                case 1:
                    PortraitImg.sprite = sprites[1];
                    break;
                case 2:
                    PortraitImg.sprite = sprites[1];
                    break;
                case 3:
                    PortraitImg.sprite = sprites[1];
                    break;
                case 7:
                    PortraitImg.sprite = sprites[1];
                    break;
                case 8:
                    PortraitImg.sprite = sprites[1];
                    break;
                default:
                    PortraitImg.sprite = sprites[0];
                    break;
            }
            
                i++;
            // i passes 11 after the twelfth line and wraps to 0; later clicks keep setting the now
            // hidden text.
            if (i > 11)
            {
                Debug.Log("1");
                FirstText.gameObject.SetActive(false);
                setbutton = true;
                i = 0;
            }
        }
    }
}
