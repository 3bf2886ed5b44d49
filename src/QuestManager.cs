using UnityEngine;


/// <summary>
/// Holds the current quest number; has no behaviour yet.
/// </summary>
public class QuestManager : MonoBehaviour
{
    public int quest;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
