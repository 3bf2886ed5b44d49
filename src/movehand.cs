/*
 * Moves the hand left and right with A and D, clamped to -8.3..8.3. It moves the hand back to the
 * start point whenever Restart.reset is 1.
 */
using UnityEngine;

public class movehand : MonoBehaviour
{
    public GameObject restart;
    public float Speed = 5;
    Vector3 startpoint = new Vector3(0, -3, 0);
    void Start()
    {
        
    }

    void Update()
    {
        Move();
        if (restart.GetComponent<Restart>().reset == 1)
        {
            // A maximum step of 10 covers the whole distance in one frame from anywhere within 10
            // units.
            transform.position = Vector3.MoveTowards(transform.position, startpoint, 10);
        }
        
    }

    public void Move()
    {
        // Reading position into a Vector2 and assigning it back keeps y but sets z to 0. Speed is
        // in units per second.
        Vector2 position = transform.position;

        if (Input.GetKey(KeyCode.A))
        {
            position.x += -Time.deltaTime * Speed;
        }

        if (Input.GetKey(KeyCode.D))
        {
            position.x += Time.deltaTime * Speed;
        }

        if (position.x < -8.3f)
        {
            position.x = -8.3f;
        }

        if (position.x > 8.3f)
        {
            position.x = 8.3f;
        }

        transform.position = position;
    }
}
