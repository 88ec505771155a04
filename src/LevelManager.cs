/*
 * Runs the level-selection screen. Awake applies the saved Music and Sound settings. Start resets
 * time scale and calls Level() with the last stored level, which writes that level to PlayerPrefs,
 * shows its preview image and types its mission sentence letter by letter through the Type()
 * coroutine. missionCheck() replays the same sentence into the popup text instead. Level(),
 * missionCheck() and Type() coordinate through istyping, exitloop and missionBtn: a press while a
 * sentence is typing only raises exitloop, and the running coroutine stops and restarts itself
 * with the newly stored level. play() swaps the level panel for the loading panel, and BackBtn()
 * returns to the menu scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{


    public static LevelManager instance;

   
    /// <summary>
    /// Gate for play(), set only by Level(). Start always ends by calling Level(), so it is false
    /// only between Awake and the end of Start.
    /// </summary>
    bool play1;

   

    /// <summary>
    /// play() hides this panel and shows loadingPanel in its place; nothing in this class turns
    /// them back.
    /// </summary>
    public GameObject levelPanel;
    public GameObject loadingPanel;
    /// <summary>
    /// Receives Type()'s letters while missionBtn is false.
    /// </summary>
    public Text MissionTxt;
    public Text popUpMissionTxt;


    /// <summary>
    /// Every Level() case from 0 to 25 activates it; nothing in this class deactivates it.
    /// </summary>
    public GameObject playButton;
   

    public AudioClip btnClips;
    /// <summary>
    /// Start replaces the inspector value with this object's own AudioSource, the one Awake mutes
    /// when Music is off, so the button clicks played through it are silenced along with the music.
    /// </summary>
    public AudioSource audioSource;

   

    public Slider loadingSlider;

    /// <summary>
    /// Indexed by level number. Level() and missionCheck() type indices 0 to 25, so all 26 entries
    /// must exist for every case to work; a shorter array throws inside Type().
    /// </summary>
    public string[] sentences;
    /// <summary>
    /// Cancel request. Level() and missionCheck() set it only while istyping is true; Type() checks
    /// it before each letter, and the cancelled run clears it before starting the replacement run.
    /// </summary>
    public bool exitloop;
    /// <summary>
    /// True from the first line of a Type() run until that run ends, so at most one run started
    /// through Level() or missionCheck() types at a time.
    /// </summary>
    public bool istyping=false;
    /// <summary>
    /// Seconds of scaled time waited after each letter. With 0.05, "Hello" shows its last letter at
    /// 0.2 s and the run ends at 0.25 s.
    /// </summary>
    public float typingSpeed;
    public bool ifgamePlaymode = false;
    /// <summary>
    /// Level() hides all of these, then shows the one at the chosen level for levels 0 to 19. Start
    /// also indexes it with the ULockLevel preference, so its length must exceed the highest value
    /// stored there.
    /// </summary>
    public GameObject[] levelImage;
    /// <summary>
    /// Chooses the target of Type(): false writes to MissionTxt, true writes to popUpMissionTxt.
    /// Level() sets it to false, and Type() resets it to false when it ends.
    /// </summary>
    bool missionBtn;




    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a key never written, so reaching this scene before the
    /// settings exist starts with the music muted and the listener paused.
    /// </summary>
    void Awake()
    {
        play1 = false;
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            GetComponent<AudioSource>().mute = false;
        }
        else
        {
            GetComponent<AudioSource>().mute = true;
        }
        // AudioListener.pause is global: it pauses every audio source that doesn't set
        // ignoreListenerPause, not just this object's.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioListener.pause = false;
        }
        else
        {
            AudioListener.pause = true;
        }

    }

    void OnEnable()
    {
        // The integer overload of Random.Range excludes its maximum, so chance runs from 0 to 99
        // and the test passes for 71 of the 100 values. OnEnable runs before Start on the first
        // activation, and Start calls showInsert() unconditionally, so opening the scene can call
        // it twice.
        int chance = Random.Range(0, 100);
        if (chance <= 70)
        {
            ADManager._instance.showInsert();
        }
    }

    void Start()
    {

        // Type() waits with WaitForSeconds, which counts scaled time; if a previous scene left
        // timeScale at 0, the typing would never advance.
        Time.timeScale = 1;


        audioSource = GetComponent<AudioSource>();



        for (int i = 0; i < levelImage.Length; i++)
        {
            levelImage[i].SetActive(false);
        }
        // Level() on the next line hides every image again before showing the stored level's, so
        // this activation doesn't survive Start; the index still has to be in range or Start
        // throws here.
        levelImage[PlayerPrefs.GetInt("ULockLevel")].SetActive(true);
        ADManager._instance.showInsert();
        // A missing Level key reads as 0, so a first visit selects level 0 and types its sentence.
        Level(PlayerPrefs.GetInt("Level"));
    }
    /// <summary>
    /// StartCoroutine runs this body at once up to the first yield, so istyping is already true
    /// when the caller returns. An empty sentence never yields: the whole run finishes inside
    /// StartCoroutine and leaves istyping false.
    /// </summary>
    public IEnumerator Type(int textindex)
    {
        istyping = true;
        foreach (char letter in sentences[textindex].ToCharArray())
        {
            // Checked before each letter, so after a press the cancelled run adds nothing more to
            // the fields that Level() or missionCheck() has just emptied.
            if (exitloop == true)
            {
                istyping = false;
                break;
            }
            if (!missionBtn)
            {
                MissionTxt.text += letter;
            }
            else
            {
                popUpMissionTxt.text += letter;
            }
            yield return new WaitForSeconds(typingSpeed);
        }
        // Cleared before the restart check, so the replacement run started below sets it back to
        // true and it stays true while that run types.
        istyping = false;
        // A press while this run was typing, up to its last character's delay, cancelled it; the
        // level that press chose is typed from the start, into the field it chose.
        if (exitloop)
        {
            exitloop = false;
            StartCoroutine(Type(PlayerPrefs.GetInt("Level")));
            yield break;
        }
        // Reached only by a run that wasn't cancelled, so a finished popup replay sends the next
        // run back to MissionTxt; a restarted run resets it when it in turn finishes.
        missionBtn = false;
    }


    /// <summary>
    /// Records Lev, resets the flags and, for 0 to 25, empties both texts, plays the click and
    /// types sentence Lev. Example: Level(3) while sentence 1 is typing stores 3, empties the
    /// texts, shows image 3 and raises exitloop; the running run stops at its next resume and
    /// starts Type(3) into MissionTxt. With two presses within one wait, say 3 then 5, 5 is left
    /// stored, so only sentence 5 is typed.
    /// </summary>
    public void Level(int Lev)
    {
        for (int i = 0; i < levelImage.Length; i++)
        {
            levelImage[i].SetActive(false);
        }
        // Written before exitloop is raised because the cancelled run reads this preference when
        // it restarts; Start also passes it back in on the next load.
        PlayerPrefs.SetInt("Level", Lev);
        play1 = true;
        // Cancels a popup replay request still pending from missionCheck(), so a run restarted
        // after this call types into MissionTxt.
        missionBtn = false;
       
        Debug.Log(PlayerPrefs.GetInt("Level"));

        // Reads back the value just stored, equal to Lev. Values outside 0 to 25 match no case:
        // images stay hidden, texts keep their content and nothing is typed, though play1 is
        // already true.
        switch (PlayerPrefs.GetInt("Level"))
        {

            case 0:
                // Type() only appends, so without this the new sentence would be added after the
                // old text.
                MissionTxt.text = "";
                popUpMissionTxt.text = "";
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                levelImage[0].SetActive(true);

                // If a previous sentence is still typing, this cancels it, and the cancelled run
                // starts Type(Lev) itself.
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(0));
                }

                break;
            case 1:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                levelImage[1].SetActive(true);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(1));
                }
                break;

            case 2:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                levelImage[2].SetActive(true);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(2));
                }
                break;

            case 3:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                levelImage[3].SetActive(true);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(3));

                }
                break;
            // From case 4 on, playButton and the click come after the typing step instead of
            // before it; neither depends on typing, so each case ends in the same state as cases 0
            // to 3.
            case 4:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[4].SetActive(true);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(4));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 5:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[5].SetActive(true);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(5));
                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 6:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[6].SetActive(true);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(6));
                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 7:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[7].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(7));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 8:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[8].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(8));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 9:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[9].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(9));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 10:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[10].SetActive(true);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(10));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 11:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[11].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(11));
                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 12:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[12].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(12));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 13:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[13].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(13));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 14:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[14].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(14));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 15:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[15].SetActive(true);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(15));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 16:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[16].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(16));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 17:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[17].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(17));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 18:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[18].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(18));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 19:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                levelImage[19].SetActive(true);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(19));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            // Cases 20 to 25 show no image, so after the hide loop none stays visible for these
            // levels.
            case 20:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(20));
                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 21:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(21));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 22:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(22));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 23:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(23));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;
            case 24:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(24));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;

            case 25:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(25));

                }
                playButton.SetActive(true);
                audioSource.PlayOneShot(btnClips);
                break;


        }

    }

    /// <summary>
    /// Replays the current level's mission text into popUpMissionTxt. The same rule applies as in
    /// Level(): if typing is in progress, the press cancels it and the cancelled run types it.
    /// </summary>
    public void missionCheck()
    {
        // Set before the switch so the Type() started below writes into the popup. If the level
        // has no case, this flag stays true until some later Type() finishes or Level() is called.
        missionBtn = true;
        // Reads the level last stored by Level(), which Start always calls, and never writes it,
        // so a cancelled run restarts with this same sentence.
        switch (PlayerPrefs.GetInt("Level"))
        {

            // Unlike Level(), no image or playButton is touched; MissionTxt is emptied too, so the
            // main field is left blank while the popup replays.
            case 0:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                audioSource.PlayOneShot(btnClips);
                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(0));
                }

                break;
            case 1:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                audioSource.PlayOneShot(btnClips);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(1));
                }
                break;

            case 2:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                audioSource.PlayOneShot(btnClips);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(2));
                }
                break;

            case 3:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                audioSource.PlayOneShot(btnClips);

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(3));

                }
                break;
            // As in Level(), cases from 4 on play the click after the typing step, which changes
            // nothing in the result.
            case 4:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(4));

                }
                audioSource.PlayOneShot(btnClips);
                break;


            case 5:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(5));
                }
                audioSource.PlayOneShot(btnClips);
                break;




            case 6:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(6));
                }
                audioSource.PlayOneShot(btnClips);
                break;
            case 7:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(7));

                }
                audioSource.PlayOneShot(btnClips);
                break;

            case 8:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(8));

                }
                audioSource.PlayOneShot(btnClips);
                break;


            case 9:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(9));

                }
                audioSource.PlayOneShot(btnClips);
                break;

            case 10:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(10));

                }
                audioSource.PlayOneShot(btnClips);
                break;
            case 11:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(11));
                }
                audioSource.PlayOneShot(btnClips);
                break;

            case 12:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(12));

                }
                audioSource.PlayOneShot(btnClips);
                break;

            case 13:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(13));

                }
                audioSource.PlayOneShot(btnClips);
                break;

            case 14:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(14));

                }
                audioSource.PlayOneShot(btnClips);
                break;
            case 15:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(15));

                }
                audioSource.PlayOneShot(btnClips);
                break;

            case 16:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(16));

                }
                audioSource.PlayOneShot(btnClips);
                break;
            case 17:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(17));

                }
                audioSource.PlayOneShot(btnClips);
                break;

            case 18:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(18));

                }
                audioSource.PlayOneShot(btnClips);
                break;
            case 19:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(19));

                }
                audioSource.PlayOneShot(btnClips);
                break;

            // Cases 20 to 25 match the others here, since missionCheck() shows no images.
            case 20:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(20));

                }
                audioSource.PlayOneShot(btnClips);
                break;
            case 21:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(21));

                }
                audioSource.PlayOneShot(btnClips);
                break;

            case 22:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(22));

                }
                audioSource.PlayOneShot(btnClips);
                break;
            case 23:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(23));

                }
                audioSource.PlayOneShot(btnClips);
                break;
            case 24:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(24));

                }
                audioSource.PlayOneShot(btnClips);
                break;

            case 25:
                MissionTxt.text = "";
                popUpMissionTxt.text = "";

                if (istyping)
                {
                    exitloop = true;
                }
                else
                {
                    StartCoroutine(Type(25));

                }
                audioSource.PlayOneShot(btnClips);
                break;


        }

    }

    /// <summary>
    /// Does nothing unless Level() has run; it only swaps panels and loads no scene itself.
    /// </summary>
    public void play()
    {

        if (play1)
        {
            audioSource.PlayOneShot(btnClips);
            levelPanel.SetActive(false);
            loadingPanel.SetActive(true);
        }




    }



    /// <summary>
    /// LoadScene by name needs "Menu" to be listed in the build settings, or the load fails and
    /// this scene stays.
    /// </summary>
    public void BackBtn()
    {
        audioSource.PlayOneShot(btnClips);
        SceneManager.LoadScene("Menu");

    }





}
