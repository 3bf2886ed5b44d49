/*
 * Shows GaugeBar on the slider and pauses time once it reaches 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gauge : MonoBehaviour
{
    public float GaugeBar;

    public Slider gauge;
    void Update()
    {
        gauge.value = GaugeBar;
        if (GaugeBar >= 1f)
        {
            Time.timeScale = 0;
        }
    }
}
