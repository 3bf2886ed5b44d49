/*
 * Keeps one sound manager alive across scene loads and plays one-shot clips on temporary
 * AudioSource objects.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;



    void Awake()
    {
        if(instance == null)
        {
            instance = this;
            DontDestroyOnLoad(instance);
        }

        else
        {
            Destroy(gameObject);
        }
    }

    public void SFXPlay(string sfxName, AudioClip clip)
    {
        GameObject go = new GameObject("Sound");
        AudioSource audiosource = go.AddComponent<AudioSource>();
        audiosource.clip = clip;
        audiosource.Play();

        // The temporary object is destroyed after the clip's length in seconds, once playback has
        // finished.
        Destroy(go, clip.length);
    }


}
