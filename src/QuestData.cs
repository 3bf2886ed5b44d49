/*
 * Plain data holder pairing a quest name with the ids of its NPCs.
 */
using UnityEngine;

public class QuestData 
{
    public string questName;
    public int[] npcId;
   
}
