/*
 * Decoy choices for the uniform game. Clicking one locks its button and reveals its marker, and
 * Timers later counts that as a wrong pick.
 */
using UnityEngine;
using UnityEngine.UI;

public class Fake : MonoBehaviour
{
    public Button Fake_1;
    public Button Fake_2;
    public GameObject FK_1;
    public GameObject FK_2;

    public void Fake1()
    {
        Fake_1.interactable = false;
        FK_1.gameObject.SetActive(true);
    }
    public void Fake2()
    {
        Fake_2.interactable = false;
        FK_2.gameObject.SetActive(true);
    }
}
