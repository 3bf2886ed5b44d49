/*
 * Counts LimitTime down every frame and shows it rounded; wrong presses in Chang also subtract
 * from it. Once the last piece is cleared it shows GameClear and stops the clock.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Time_Limit : MonoBehaviour
{
    public Text text_Timer;
    public GameObject GameOver;
    public GameObject GameClear;

    public float LimitTime;

    void Start()
    {

    }

    void Update()
    {
        LimitTime -= Time.deltaTime;
        text_Timer.text = "시간 : " + Mathf.Round(LimitTime).ToString();

        // At zero, shows GameOver and sets B to 24, past the last piece index of 22, so no piece
        // responds anymore.
        if (LimitTime <= 0)
        {
            // Set to one frame's delta so the next subtraction lands back at about zero.
            LimitTime = Time.deltaTime;
            GameOver.gameObject.SetActive(true);
            GetComponent<GameManage>().B = 24;
        }
        // B is 23 once the last piece, index 22, is cleared.
        if (GetComponent<GameManage>().B == 23)
        {
            GameClear.SetActive(true);
            Time.timeScale = 0;
        }


    }
}
