/*
 * A falling drop. Hitting something tagged Endline just removes it, while hitting Hand removes it
 * and adds 0.1 to the object named Gauge, so about ten catches fill the gauge.
 */
using UnityEngine;

public class Water : MonoBehaviour
{
    Gauge gauge;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Endline")
        {
            Destroy(gameObject);
        }
        else if (collision.gameObject.tag == "Hand")
        {
            Destroy(gameObject);
            GameObject.Find("Gauge").GetComponent<Gauge>().GaugeBar += .1f;
        }
    }
}
