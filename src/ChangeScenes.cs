/*
 * Button handlers that each load one scene by name, so each name must match a scene in the build
 * settings. Method names and scene names differ; for example, GotoQuest3 loads sonsodok and
 * GotoFirstSpeech loads GotoSchool.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ChangeScenes : MonoBehaviour
{
    public void GotoSchool()
    {
        SceneManager.LoadScene("gamegujo");
    }
    public void GotoQuest1()
    {
        SceneManager.LoadScene("Quest 1");
    }
    public void GotoQuest2()
    {
        SceneManager.LoadScene("Quest 2");
    }

    public void GotoQuest3()
    {
        SceneManager.LoadScene("sonsodok");
    }
    public void GotoQuest6()
    {
        SceneManager.LoadScene("Quest6");
    }
    public void GotoQuest7()
    {
        SceneManager.LoadScene("Quest 7");
    }
    public void GotoFirstSpeech()
    {
        SceneManager.LoadScene("GotoSchool");
    }
    public void GotoScecondSpeech()
    {
        SceneManager.LoadScene("GotoSchool2");
    }
    public void GotoThreedSpeech()
    {
        SceneManager.LoadScene("GotoSchool3");
    }
    public void GotoFourSpeech()
    {
        SceneManager.LoadScene("GotoSchool4");
    }
    public void GotoFiveSpeech()
    {
        SceneManager.LoadScene("GotoSchool5");
    }
}
