/*
 * Restart button handler for the water game. reset goes to 2, which waterspawn reads as stop, then
 * back to 1 through a zero-delay Invoke, which Timer, waterspawn and movehand read as start; Timer
 * later sets it to 0.
 */
using UnityEngine;

public class Restart : MonoBehaviour
{
    public int reset = 1;
    public GameObject gauge;
    public GameObject RestartButton;
    public GameObject del;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void Reroad()
    {
        // del is shown for a tenth of a second, then hidden by Delete.
        del.SetActive(true);
        Invoke("Delete", .1f);
        RestartButton.SetActive(false);
        Time.timeScale = 1;
        reset = 2;
        gauge.GetComponent<Gauge>().GaugeBar = 0;
        
        Invoke("resetoff", 0);
        
    }
    void resetoff()
    {
        reset = 1;
    }
    void Delete()
    {
        del.SetActive(false);
    }
}
