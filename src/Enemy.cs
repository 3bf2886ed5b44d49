/*
 * Cycles the watcher's colour through white, yellow and red using timed Invoke calls. If the
 * player's isslap is true at the moment it turns red, the game pauses and ends. GameHelp.reset ==
 * 1 is the signal to start a round.
 */
using UnityEngine;

public class Enemy : MonoBehaviour
{
    public int back;
    public int second;
    public bool cooltime;
    public int time;
    public GameObject enemy;
    public GameObject player;
    public GameObject restart;
    public GameObject gameover;
    void Start()
    {

        InvokeRepeating("TimeUp", 0f, 1f);
    }

    // Update is called once per frame
    void Update()
    {
        // reset starts at 1 in GameHelp, so this also starts the first round. GameHelp.Restart
        // sets it back to 0, so this block runs once per restart.
        if (restart.GetComponent<GameHelp>().reset == 1)
        {
            Invoke("CoolTimeTrue", 3);
            restart.GetComponent<GameHelp>().Restart();
            back = 0;
        }

        // cooltime is set three seconds after a restart and again by Basic; it schedules the
        // switch to yellow three seconds later.
        if (cooltime == true)
        {
            cooltime = false;
            Invoke("Back", 3f);
        }
        if (back == 0)
        {
            enemy.GetComponent<SpriteRenderer>().color = Color.white;
        }
        // Setting back to 3 right away queues one Waring call per yellow phase, which turns the
        // watcher red one second later.
        if (back == 1)
        {
            back = 3;
            enemy.GetComponent<SpriteRenderer>().color = Color.yellow;
            Invoke("Waring", 1f);
        }
        // Setting back to 3 right away makes the check run once per red phase. Basic then returns
        // to white after three seconds and restarts the cycle.
        if( back == 2)
        {
            back = 3;
            enemy.GetComponent<SpriteRenderer>().color = Color.red;
            Invoke("Basic", 3f);

            // All pending cycle calls are cancelled and the gauge is stopped, so nothing resumes
            // until Restart.
            if(player.GetComponent<Player>().isslap == true)
            {
                Time.timeScale = 0;
                gameover.SetActive(true);
                CancelInvoke("Waring");
                CancelInvoke("Back");
                CancelInvoke("Basic");
                CancelInvoke("CoolTimeTrue");
                restart.GetComponent<GameHelp>().Release();
                Debug.Log("isslep");
            }
            else if(player.GetComponent<Player>().isslap == false)
            {
                Debug.Log("안걸렸음");
            }

        }

    }
    private void Waring()
    {
        back = 2;
        Debug.Log("빨강");
    }
    private void Back()
    {
        back = 1;
        Debug.Log("노랑");
    }
    private void Basic()
    {
        back = 0;
        cooltime = true;
        Debug.Log("하양");
    }
    private void CoolTimeTrue()
    {
        cooltime = true;
    }
    void TimeUp()
    {
        time++;
    }

}
