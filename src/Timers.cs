/*
 * Runs the uniform-picking countdown and shows the on-screen timer. Once it reaches zero, it
 * judges the picks by reading which buttons are still interactable, since Uniform and Fake disable
 * a button when it is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timers : MonoBehaviour
{
    public float time = 9;
    public Button Uniform_1;
    public Button Uniform_2;
    public Button Uniform_3;
    public Button Fake_1;
    public Button Fake_2;
    public Button Next;
    public Button Again;
    public GameObject Check_Text_1;
    public GameObject Check_Text_2;
    public Text timerTxt;
    /// <summary>
    /// Copied from time in Start, so the inspector value stays the starting length of each round.
    /// </summary>
    float selectCountdown;

    void Start()
    {
        selectCountdown = time;
    }
    void Update()
    {
        // Floor means the round ends once less than one second remains. From then on the judging
        // branch runs every frame and keeps the result UI active.
        if (Mathf.Floor(selectCountdown) <= 0)
        {
            // The pick fails if any real uniform piece is still unpicked or any fake was picked.
            // Otherwise the success text and Next are shown.
            if (Uniform_1.interactable == true || Uniform_2.interactable == true || Uniform_3.interactable == true || Fake_1.interactable == false || Fake_2.interactable == false)
            {
                Check_Text_2.gameObject.SetActive(true);
                Again.gameObject.SetActive(true);
            }
            else if (Uniform_1.interactable == false || Uniform_2.interactable == false || Uniform_3.interactable == false)
            {
                Check_Text_1.gameObject.SetActive(true);
                Next.gameObject.SetActive(true);
            }
        }
        else
        {
            selectCountdown -= Time.deltaTime;
            timerTxt.text = Mathf.Floor(selectCountdown).ToString();
        }
    }
}
