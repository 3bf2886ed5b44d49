/*
 * Key-mashing walk. Each D press counts up, updates the counter text and moves the object right,
 * while the Rigidbody2D gravity pulling it down grows at set counts.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveController : MonoBehaviour
{
    Rigidbody2D rd;
    public Text Click_Text;
    public int Click = 0;
    /// <summary>
    /// The step per press is X * 3, which is 0.15 units with this value.
    /// </summary>
    float X = 0.05f;
    public Button Next;

    void Start()
    {
        rd = GetComponent<Rigidbody2D>();

    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.D))
        {
            Click++;
            Click_Text.text = "등교중:" + Click.ToString();
            transform.Translate(new Vector2(X * 3f, 0));
            // Gravity rises to 3, 5 and then 7 at exactly 50, 100 and 150 presses; because each
            // check uses ==, each one fires once.
            if (Click == 50)
            {
                rd.gravityScale = 3;
                Debug.Log("내려가는 속도 3증가");
            }
            if(Click == 100)
            {
                rd.gravityScale = 5;
                Debug.Log("내려가는 속도 5증가");
            }
            if (Click == 150)
            {
                rd.gravityScale = 7;
                Debug.Log("내려가는 속도 7증가");
            }
            // From 160 presses on, the Next button is shown.
            if (Click >= 160)
            {
                Next.gameObject.SetActive(true);
            }
        }
    }

}
