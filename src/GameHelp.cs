/*
 * Runs the stay-awake round. It counts down a start timer, then checks the player's slep gauge
 * every frame, pausing time with game over at 0 or below and with clear at 1 or above.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameHelp : MonoBehaviour
{
    public GameObject Player;
    public GameObject GameOver;
    public GameObject GameClear;
    public GameObject timer;
    public Button Next;
    public Button Again;
    public int reset { get; set; } = 1;
    public int time = 3;
    void Start()
    {

    }

    void Update()
    {
        // By now Timer has shown 3, 2, 1 and 0 over four ticks. At -1 the countdown stops, the
        // text clears and time is reset for the next restart.
        if (time == -1)
        {
            time = 3;
            CancelInvoke();
            timer.GetComponent<Text>().text = "";
        }
        if (Player.GetComponent<Player>().slep <= 0)
        {
            Time.timeScale = 0;
            Debug.Log("slep <= 0");
            GameOver.SetActive(true);
        }
        if (Player.GetComponent<Player>().slep >= 1)
        {
            Time.timeScale = 0;
            Next.gameObject.SetActive(true);
            GameClear.SetActive(true);
        }
    }
    /// <summary>
    /// Called by Enemy when reset is 1. Clearing reset keeps Enemy from calling it again, and the
    /// player's gauge starts three seconds later, in step with the countdown.
    /// </summary>
    public void Restart()
    {
        reset = 0;
        Debug.Log("asdf");
        InvokeRepeating("Timer", 0, 1);
        Player.GetComponent<Player>().ReStart();
    }
    public void Release()
    {
        Player.GetComponent<Player>().Release();
    }

    public void Timer()
    {
        timer.GetComponent<Text>().text = time.ToString() + "초 뒤 시작";
        time--;
    }
}
