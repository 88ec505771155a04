/*
 * Gameplay-scene counterpart of the level manager. Start resets time scale and calls showInsert(),
 * Level() marks the manager ready, and play() then swaps the level panel for the loading panel.
 * Type() types one sentence into MissionTxt. play() does nothing until Level() has been called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class newLevelManagerForGameplay : MonoBehaviour
{

    public static newLevelManagerForGameplay instance;
    bool play1;


    public GameObject levelPanel;
    public GameObject loadingPanel;
    public Text MissionTxt;
    public GameObject playButton;


    public AudioClip btnClips;
    public AudioSource audioSource;

     


    public Slider loadingSlider;

    public string[] sentences;
    public bool exitloop;
    public bool istyping;
    public float typingSpeed;
    public bool ifgamePlaymode = false;




    void Awake()
    {
        play1 = false;
      
    }


    void Start()
    {
        Time.timeScale = 1;


        ADManager._instance.showInsert();


        
        
    }
    /// <summary>
    /// Unlike LevelManager.Type(), a cancelled run clears exitloop itself and starts nothing, so
    /// the caller has to start the next run. If exitloop is raised during the wait after the last
    /// letter, the loop ends normally and leaves the flag set, so the next run stops before its
    /// first letter.
    /// </summary>
    public IEnumerator Type(int textindex)
    {
        istyping = true;
        foreach (char letter in sentences[textindex].ToCharArray())
        {
            if (exitloop == true)
            {
                istyping = false;
                exitloop = false;
                break;
            }
            MissionTxt.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
        istyping = false;
    }


     public void Level()
    {
        // Writes back the value it just read, so the stored level doesn't change, except that a
        // missing key is created as 0. Every case below is empty, so the call's only other effect
        // is setting play1.
        PlayerPrefs.SetInt("Level", PlayerPrefs.GetInt("Level"));
        play1 = true;
       
        switch (PlayerPrefs.GetInt("Level"))
        {

            case 0:
                break;

            case 1:
                break;

            case 2:
                break;

            case 3:
                break;
            case 4:
                break;


            case 5:
                break;




            case 6:
                break;
            case 7:
                break;

            case 8:
                break;


            case 9:
                break;

            case 10:
                break;
            case 11:
                break;

            case 12:
                break;

            case 13:
                break;

            case 14:
                break;
            case 15:
                break;

            case 16:
                break;
            case 17:
                break;

            case 18:
                break;
            case 19:
                break;

            case 20:
                break;
            case 21:
                break;

            case 22:
                break;
            case 23:
                break;
            case 24:
                break;

            case 25:
                break;


        }

    }

    public void play()
    {

        if (play1)
        {
            levelPanel.SetActive(false);
            loadingPanel.SetActive(true);


        }


       

    }



    public void BackBtn()
    {
        audioSource.PlayOneShot(btnClips);
        SceneManager.LoadScene("Menu");

    }





}
