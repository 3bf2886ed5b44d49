/*
 * Runs conversations with scanned objects. Action records the object and calls Talk, which shows
 * the next line and advances the shared talkindex. The call that finds no line left closes the box
 * and resets the index, and NPCbutton then reveals a follow-up button.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public GameObject TalkBox;
    public Text UITalkText;
    public GameObject ScanObject1;
    public bool isAction;
    public Image portraitImg;
    public Button[] suup;

    public TalkManager talkManager;
    public int talkindex;

    public void Action(GameObject scanObj)
    {
        isAction = true;
        ScanObject1 = scanObj;
        ObjData objData = ScanObject1.GetComponent<ObjData>();
        Talk(objData.id, objData.isNpc);
        TalkBox.SetActive(isAction);
        NPCbutton(objData.id);
    }

    public void Talk(int id, bool isNpc)
    {
        string talkData = talkManager.GetTalk(id, talkindex);
        
        // A null line means talkindex has passed the last entry, and resetting it lets the next
        // Action restart from the first line.
        if (talkData == null)
        {
            isAction = false;
            talkindex = 0;
            suup[0].gameObject.SetActive(false);
            return;
        }

        if (isNpc)
        {
            // NPC lines have the form "text:portraitIndex". For example, id 100 with talkindex 1
            // gives "안녕?:1", which shows "안녕?" and portrait key 101.
            UITalkText.text = talkData.Split(':')[0];

            portraitImg.sprite = talkManager.GetPortrait(id, int.Parse(talkData.Split(':')[1]));
            portraitImg.color = new Color(1, 1, 1, 1);
        }
        else
        {
            portraitImg.color = new Color(1, 1, 1, 0);

            UITalkText.text = talkData;
        }


        isAction = true;
        suup[0].gameObject.SetActive(false);
        talkindex++;
    }

    public void NPCbutton(int id)
    {
        // isAction is false only when Talk has just ended the conversation, so buttons appear
        // after the last line.
        if (isAction==false && id ==100)
        {
            suup[0].gameObject.SetActive(true);

        }

        if (isAction == false && id == 1000)
        {
            suup[1].gameObject.SetActive(true);

        }

        if (isAction == false && id == 2000)
        {
            suup[1].gameObject.SetActive(true);

        }
    }
}
