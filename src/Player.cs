/*
 * Reads Space to set isslap and the sprite, and mirrors slep on the slider every frame. Once
 * ReStart is called, it changes slep once per second according to that state until Release.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    public Sprite sp;
    List<Sprite> playersp = new List<Sprite>();
    public GameObject playerreal;
    public Sprite[] sleepsp;

    public GameObject SlepGauge;
    public GameObject GameManager;
    public float slep;
    /// <summary>
    /// True whenever Space is not held, including from Start. Enemy ends the game if it is true
    /// when the watcher turns red.
    /// </summary>
    public bool isslap;
    public float slapup;
    public float slapdown;

    
    //클래스 Player 안의 메서드 Start() 
    void Start()
    {
        isslap = true;
        // sleepsp needs at least two sprites: index 0 is shown while Space is held and index 1
        // after release.
        playersp.Add(sleepsp[0]);
        playersp.Add(sleepsp[1]);
    }
    void Update()
    {
        SlepGauge.GetComponent<Slider>().value = slep; 

        if (Input.GetKeyDown(KeyCode.Space))
        {
            isslap = false;
            playerreal.GetComponent<SpriteRenderer>().sprite = sleepsp[0];
        }
        else if(Input.GetKeyUp(KeyCode.Space))
        {
            isslap = true;
            sp = sleepsp[1];
            playerreal.GetComponent<SpriteRenderer>().sprite = sp;
        }
    }

    public void ReStart()
    {
        InvokeRepeating("GaugeUpDown", 3f, 1f);
    }

    public void Release()
    {
        CancelInvoke("GaugeUpDown");
    }

    void GaugeUpDown()
    {
        // With Space released, slep rises by slapup; while Space is held, it falls by slapdown.
        // GameHelp ends the round at 1 or at 0.
        if (isslap)
        {
            slep += slapup;
        }
        else if (!isslap)
        {
            slep -= slapdown;
        }
    }
}
