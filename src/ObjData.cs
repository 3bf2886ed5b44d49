/*
 * Per-object data read by GameManager.Action: id selects the dialogue, and isNpc selects its
 * format.
 */
using UnityEngine;

public class ObjData : MonoBehaviour
{
    public int id;

    public bool isNpc;

}
