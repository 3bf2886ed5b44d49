/*
 * Handles the three real uniform buttons. Each click disables its button and shows its piece, and
 * a disabled button is what Timers reads as picked, so each button must be wired to its own
 * method.
 */
using UnityEngine;
using UnityEngine.UI;

public class Uniform : MonoBehaviour
{
    public Button Uniform_1;
    public Button Uniform_2;
    public Button Uniform_3;
    public GameObject UF_1;
    public GameObject UF_2;
    public GameObject UF_3;

    public void Uniform1()
    {
        Uniform_1.interactable = false;
        UF_1.gameObject.SetActive(true);
    }
    public void Uniform2()
    {
        Uniform_2.interactable = false;
        UF_2.gameObject.SetActive(true);
    }
    public void Uniform3()
    {
        Uniform_3.interactable = false;
        UF_3.gameObject.SetActive(true);
    }
}
