/*
 * Restart button for the stay-awake game. It hides the game-over panel, raises GameHelp.reset so
 * Enemy starts a new round on its next Update, resets the player's state and unpauses time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Buttons : MonoBehaviour
{
    public GameObject GameOver;
    public GameObject gamemanager;
    public GameObject Enemy;
    public GameObject Player;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
    public void Restart()
    {
        GameOver.SetActive(false);
        gamemanager.GetComponent<GameHelp>().reset = 1;
        Player.GetComponent<Player>().isslap = true;
        // A small positive start value, because GameHelp ends the round once slep is zero or
        // below.
        Player.GetComponent<Player>().slep = .002f;
        Debug.Log("나 1됨");
        Time.timeScale = 1;
    }
}
