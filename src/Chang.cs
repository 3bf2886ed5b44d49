/*
 * Attached to each spawned arrow piece. The piece whose index equals GameManage.B is the active
 * one, and pressing the arrow that matches its shape hides it and advances B so the next piece
 * becomes active. V must carry ChangSprite, GameManage and Time_Limit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Chang : MonoBehaviour
{
    public int Summon;
    public int Shape;
    public int A;

    public GameObject V;


    /// <summary>
    /// Instantiate runs Awake before ChangSprite increments Sequence, so each piece copies its own
    /// index (0 to 22) and its shape at spawn.
    /// </summary>
    void Awake()
    {
        Summon = V.GetComponent<ChangSprite>().Sequence;
        Shape = V.GetComponent<ChangSprite>().random;
    }
    void Update()
    {
        A = V.GetComponent<GameManage>().B;
        // Only the active piece reacts to keys; all others skip input this frame.
        if (Summon == A)
        {
            if (V == null)
            {
                Debug.Log("done");
            }




            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {
                if (Shape == 0)
                {
                    this.gameObject.SetActive(false);
                    V.GetComponent<GameManage>().B = A + 1;
                }
                // A wrong Left press, on a piece of shape 1 to 3, takes one second off
                // Time_Limit.LimitTime.
                if ((Shape == 1) || (Shape == 2) || (Shape == 3))
                {
                    Debug.Log("0");
                    V.GetComponent<Time_Limit>().LimitTime -= 1;
                }
            }
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                if (Shape == 1)
                {
                    this.gameObject.SetActive(false);
                    V.GetComponent<GameManage>().B = A + 1;
                }
            }
            if (Input.GetKeyDown(KeyCode.UpArrow))
            {
                if (Shape == 2)
                {
                    this.gameObject.SetActive(false);
                    V.GetComponent<GameManage>().B = A + 1;
                }
            }
            // Shapes map to keys as 0 Left, 1 Right, 2 Up and 3 Down, matching the prefabs
            // ChangSprite.Randomspawn picks.
            if (Input.GetKeyDown(KeyCode.DownArrow))
            {
                if (Shape == 3)
                {
                    this.gameObject.SetActive(false);
                    V.GetComponent<GameManage>().B = A + 1;
                }

            }
        }
    }
}
