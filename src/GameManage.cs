/*
 * Holds B, the index of the arrow piece currently expected, which Chang and Time_Limit share.
 */
using UnityEngine;

public class GameManage : MonoBehaviour
{
    public int B;
    void Start()
    {
        
    }
    void Update()
    {
        
    }
}
