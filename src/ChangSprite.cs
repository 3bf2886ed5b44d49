/*
 * Lays out 23 arrow pieces along a snake path at start, choosing each shape at random so that no
 * two consecutive pieces share a shape. Each piece reads random and Sequence from this component
 * in its Awake, so Randomspawn must run before Sequence is incremented.
 */
using UnityEngine;

public class ChangSprite : MonoBehaviour
{
    public GameObject Left;
    public GameObject Right;
    public GameObject Up;
    public GameObject Down;
    public GameObject NextLeft;
    public GameObject NextRight;
    public GameObject NextUp;
    public GameObject NextDown;
    public int random;
    private float x = -6.5f;
    private float y = 2f;
    /// <summary>
    /// Seeded with 5, outside the 0..3 range, so the first pick is never rejected.
    /// </summary>
    private int lastRandom = 5;
    public int Sequence;

    void Start()
    {
        // Row one is seven pieces moving right, with x going from -5 to 4 in steps of 1.5.
        for (int i = 0; i < 7; i++)
        {

            x += 1.5f;
            // The integer Random.Range excludes its upper bound, giving 0 to 3; the loop rerolls
            // until the value differs from the previous shape.
            random = Random.Range(0, 4);
            while (random == lastRandom)
            {
                random = Random.Range(0, 4);
            }
            lastRandom = random;

            Randomspawn();
            Sequence++;

        }
        // Two steps down at x = 4, to y = 0.8 and y = -0.4.
        for (int i = 0; i < 2; i++)
        {
            y += -1.2f;
            random = Random.Range(0, 4);
            while (random == lastRandom)
            {
                random = Random.Range(0, 4);
            }
            lastRandom = random;

            Randomspawn();
            Sequence++;
        }
        // Six pieces back to the left, with x going from 2.5 to -5.
        for (int i = 0; i < 6; i++)
        {
            x -= 1.5f;
            random = Random.Range(0, 4);
            while (random == lastRandom)
            {
                random = Random.Range(0, 4);
            }
            lastRandom = random;

            Randomspawn();
            Sequence++;
        }
        // Two more steps down at x = -5, to y = -1.6 and y = -2.8.
        for (int i = 0; i < 2; i++)
        {
            y += -1.2f;
            random = Random.Range(0, 4);
            while (random == lastRandom)
            {
                random = Random.Range(0, 4);
            }
            lastRandom = random;

            Randomspawn();
            Sequence++;
        }
        // The last row is six pieces moving right, with x from -3.5 to 4, for 23 pieces in all and
        // Sequence ending at 23.
        for (int i = 0; i < 6; i++)
        {
            x += 1.5f;
            random = Random.Range(0, 4);
            while (random == lastRandom)
            {
                random = Random.Range(0, 4);
            }
            lastRandom = random;

            Randomspawn();
            Sequence++;
        }
    }
    void Update()
    {
       
    }

    /// <summary>
    /// Spawns the prefab matching random at the current x and y; a value outside 0 to 3 spawns
    /// nothing.
    /// </summary>
    private void Randomspawn()
    {
        if (random == 0)
        {
            Instantiate(Left, new Vector3(x, y, 0), Quaternion.identity);
        }
        else if (random == 1)
        {
            Instantiate(Right, new Vector3(x, y, 0), Quaternion.identity);
        }
        else if (random == 2)
        {
            Instantiate(Up, new Vector3(x, y, 0), Quaternion.identity);
        }
        else if (random == 3)
        {
            Instantiate(Down, new Vector3(x, y, 0), Quaternion.identity);
        }
    }
}
