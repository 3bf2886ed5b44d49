/*
 * Holds dialogue lines per speaker id and portraits keyed by id plus portrait index. Both are
 * built in Awake, ahead of any Start. GetTalk marks the end of a conversation by returning null
 * when the index equals the line count.
 */
using System.Collections.Generic;
using UnityEngine;

public class TalkManager : MonoBehaviour
{
    Dictionary<int, string[]> talkData;
    Dictionary<int, Sprite> portraitData;

    public Sprite[] portraitArr;
    void Awake()
    {
        talkData = new Dictionary<int, string[]>();
        portraitData = new Dictionary<int, Sprite> ();
        GenerateData();
    }
    void GenerateData()
    {

        talkData.Add(100, new string[] { "처음오니? :0", "안녕?:1", "같이 수업 들을까?:2" });
        talkData.Add(1000, new string[] { "안녕?:0", "넌누구니?:1","싸울래?:2" });
        talkData.Add(2000, new string[] { "야 너 잘생겼는데?:0", "어어어!?:1", "와 결혼 엔당!!:2" });
        talkData.Add(3000, new string[] { "야 덤벼 이새끼야 :0", "그럼 싸우던가 이개새야:1", "ㅇㅋ 옥상 ㄱㄱ:2" });

        // Speaker ids are spaced far enough apart that the id + 0..2 keys never collide under Add.
        // portraitArr needs twelve sprites.
        portraitData.Add(1000, portraitArr[0]);
        portraitData.Add(1001, portraitArr[1]);
        portraitData.Add(1002, portraitArr[2]);
        portraitData.Add(2000, portraitArr[3]);
        portraitData.Add(2001, portraitArr[4]);
        portraitData.Add(2002, portraitArr[5]);
        portraitData.Add(100, portraitArr[6]);
        portraitData.Add(101, portraitArr[7]);
        portraitData.Add(102, portraitArr[8]);
        portraitData.Add(3000, portraitArr[9]);
        portraitData.Add(3001, portraitArr[10]);
        portraitData.Add(3002, portraitArr[11]);

    }
    public string GetTalk(int id, int talkindex)
    {
        if (talkindex == talkData[id].Length)
        {
            return null;
        }
        else
        {

        return talkData[id][talkindex];
        }
    }

    public Sprite GetPortrait(int id, int portraitIndex)
    {
        // For example, id 2000 with portrait index 1 reads key 2001, which holds portraitArr[4].
        return portraitData[id + portraitIndex];

    }
}
