/*
 * Shows the closing monologue one line per left click, using the first portrait except on the
 * fifth line. After the sixth line it hides the text, shows a black overlay and the thank-you
 * text, and rewinds the index to zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FiveSpeech : MonoBehaviour
{
    public Text ThreeText;
    public Image PortraitImg;
    public Sprite[] sprites;
    public Image Black;
    public Text Thank;
    int i = 0;

    bool setbutton;

    List<string> Speechs = new List<string>();
    List<Sprite> portraits = new List<Sprite>();
    void Start()
    {

        Speechs.Add("휴 무사히 수업을 마쳤다 ");
        Speechs.Add("오늘 첫날동안 마는 우여곡절도 있었지만");
        Speechs.Add("역시 이학교에 와서 정말 재미나고");
        Speechs.Add("좋은 경험을 한것같아!");
        Speechs.Add("앞으로도 열심히 다녀서 취업을 목표로 삼는거야!");
        Speechs.Add("앞으로도 열심히 다녀서 취업을 목표로 삼는거야!");

        // Start needs at least two sprites assigned, or this indexing throws.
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

            if (i == 4)
            {
                PortraitImg.sprite = sprites[1];


            }

            i++;
            // Showing index 5 makes i 6, so the sixth click triggers the ending.
            if (i > 5)
            {
                Debug.Log("1");
                ThreeText.gameObject.SetActive(false);
                Black.gameObject.SetActive(true);
                Thank.gameObject.SetActive(true);

                i = 0;
            }
        }
    }
}
