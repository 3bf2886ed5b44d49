/*
 * Drives the water game's clock from Restart.reset: a three-second start countdown, then a
 * 26-second limit. Running out pauses time with game over, while the gauge reaching 1 shows clear
 * and Next.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    [SerializeField]
    private Gauge gauge;

    public GameObject gameclear;
    public GameObject gameover;
    public Button Next;
    public Button Again;
    public GameObject second;

    public int times = 26;
    public int loding = 3;

    void Start()
    {
        
    }

    void Update()
    {
        // Restart.reset begins at 1, so this also starts the first round; resetoff then sets it to
        // 0 so the setup runs once.
        if (gameover.GetComponent<Restart>().reset == 1)
        {
            Invoke("resetoff", 0);
            times = 26;
            loding = 3;
            InvokeRepeating("Loding", 0, 1);
        }

        // Loding shows 3, 2 and 1 over three ticks. At 0 the countdown is cancelled and set to -1
        // so this block runs once, and the clock then ticks every second after a one-second delay.
        if (loding == 0)
        {
            CancelInvoke();
            loding = -1;
            InvokeRepeating("timer", 1, 1);
        }

        

        if(times == 0)
        {
            
            CancelInvoke();
            gameover.SetActive(true);
            Again.gameObject.SetActive(true);
            Time.timeScale = 0;
            // -1 keeps this block from running again until the next reset.
            times = -1;
        }
        if (gauge.GaugeBar >= 1f)
        {
            Next.gameObject.SetActive(true);
            second.gameObject.SetActive(false);
            gameclear.SetActive(true);
        }
    }
    void timer()
    {
        times--;
        second.GetComponent<Text>().text = times.ToString() + "초 남음";
        
    }
    void Loding()
    {
        second.GetComponent<Text>().text = loding.ToString() + "초뒤 게임시작";
        loding--;
    }
    void resetoff()
    {
        gameover.GetComponent<Restart>().reset = 0;
    }
}
