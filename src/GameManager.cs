/*
 * Runs one level of the game. On load it applies saved audio settings, then reads the saved level
 * number to turn on that level's objects, place the mother and the finish point, show the level
 * text, start the needed meters and set a time budget. Repeating invokes then drive a tick counter
 * and up to three meters: hunger, toilet and coffee. Update redraws the clock each frame, pauses
 * the game with a message panel when a meter reaches its limit, and reports failure once when time
 * runs out. ok lifts that pause, and wheneat, whentoilet and whencoffee let each warning fire
 * again.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Set to this component in Awake, so other scripts can reach the manager through it from the
    /// first frame on.
    /// </summary>
    public static GameManager Myinstance;
    public GameObject cloudPanel;
    public GameObject feedercloud;
    public GameObject diapercloud;
    public GameObject pacifiercloud;
    public GameObject purpleDuckToy;
    public GameObject orangeDuckToy;
    public GameObject YellowDuckToycloud;
    public GameObject yellowBallCloud;
    public GameObject purpleBallCloud;
    public GameObject elephantcloud;
    public GameObject couchCloud;
    public GameObject vacuumCloud;
    public GameObject swing;
    public GameObject machine;


    public float speed = 50f;
    /// <summary>
    /// levels, momSpawner and FinishPointSpawner are all indexed by the saved level number, so each
    /// one needs an entry for every level that can be saved, or Start throws.
    /// </summary>
    public GameObject[] levels;
    public GameObject[] momSpawner;
    public Text basketpoint;
    public GameObject momPlayer;

    public Slider hungerS;
    public Slider toiletS;
    public Slider coffeeS;
    public GameObject basket;

    public FinishPointScript finishPoint;
    public GameObject[] FinishPointSpawner;
    public GameObject pamper;
    public GameObject throwbutton;

    public GameObject man;
    /// <summary>
    /// Counts ticks of 0.7 seconds. It counts down from the level's budget in levels 0 to 24 and up
    /// from 0 in level 25, and Update shows it as minutes and seconds.
    /// </summary>
    public int timeCount = 0;
    public Text timeText;

    public static Slider hungerslider;
    /// <summary>
    /// Each faint flag, once set, stops its meter's warning from firing again. Start also reads the
    /// flags to decide whether to run each meter or hide it.
    /// </summary>
    public bool hungerfaint = false;
    public bool coffeefaint = false;

    public Text ToiletText;
    public Text CoffeeText;
    public bool toiletfaint = false;
    /// <summary>
    /// Set after Failed has been called, so Update calls it only once per level.
    /// </summary>
    public bool failBool = false;

    public UIManage uiManage;
    public GameObject endLevelNextBtn;

    /// <summary>
    /// Static, so it is shared by all instances, and Start resets it to 0 each time a level loads.
    /// </summary>
    public static int count = 0;
    public GameObject lightpanel;
    public int countbasket;

    public AudioClip btnClips;
    public AudioSource audioSource;

    public GameObject babycry;


    /// <summary>
    /// Only level 25 sets this. It is the tick count at which that level's count-up fails.
    /// </summary>
    public int giventime;
    public int totaltime;
    /// <summary>
    /// Holds which meter last paused the game: 1 for hunger, 2 for toilet, 3 for coffee. ok reads
    /// it to know which one to close, and 0 means none has fired yet.
    /// </summary>
    private int fillbar;

    /// <summary>
    /// Awake invokes this one second in, and Invoke runs on scaled time.
    /// </summary>
    public void CloudPanel()
    {
        cloudPanel.SetActive(true);
    }

    /// <summary>
    /// PlayerPrefs returns 0 for a missing key. So on a first run the music source stays muted and
    /// the listener paused until settings store 1.
    /// </summary>
    private void Awake()


    {

        Invoke("CloudPanel", 1);
        Myinstance = this;
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            // This uses the AudioSource found on this object. The Camera branch below uses the
            // audioSource field as set in the Inspector, because Start only replaces it with
            // GetComponent later.
            GetComponent<AudioSource>().mute = false;
        }
        else
        {
            GetComponent<AudioSource>().mute = true;
        }

        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            // AudioListener.pause is global, so it silences or restores every source in the scene,
            // not just this one.
            AudioListener.pause = false;
        }
        else
        {
            AudioListener.pause = true;
        }

        if (PlayerPrefs.GetInt("Camera") == 5)
        {
            audioSource.volume = 5;
        }
        else
        {
            // Any stored Camera value other than 5, including no value at all, is overwritten with
            // 2.
            PlayerPrefs.SetInt("Camera", 2);
        }
    }

    private void Start()
    {
        // From here on, audioSource points at this object's AudioSource.
        audioSource = GetComponent<AudioSource>();
        count = 0;
        basket.SetActive(false);

        // FindWithTag only finds active objects, so each slider must be active when the level
        // loads. Each one is hidden right after the lookup and shown again only by the levels that
        // use it.
        hungerS = GameObject.FindWithTag("hungerSlider").GetComponent<Slider>();
        hungerS.gameObject.SetActive(false);
        // Hunger and coffee start full and drain toward 0. Toilet starts empty and fills toward 1.
        hungerS.value = 1f;

        toiletS = GameObject.FindWithTag("toiletSlider").GetComponent<Slider>();
        toiletS.gameObject.SetActive(false);
        toiletS.value = 0f;

        coffeeS = GameObject.FindWithTag("coffeeSlider").GetComponent<Slider>();
        coffeeS.gameObject.SetActive(false);
        coffeeS.value = 1f;

        // The saved level number, 0 if none was ever saved, picks the active level object, the
        // mother's spawn position and rotation, and the finish point's position.
        levels[PlayerPrefs.GetInt("Level")].SetActive(true);
        momPlayer.transform.position = momSpawner[PlayerPrefs.GetInt("Level")].transform.position;
        momPlayer.transform.rotation = momSpawner[PlayerPrefs.GetInt("Level")].transform.rotation;

        finishPoint.transform.position = FinishPointSpawner[PlayerPrefs.GetInt("Level")].transform.position;

        // Each case turns on that level's objects, shows its intro text, starts the meters it uses
        // and sets its tick budget. A case that does not set canFinish leaves the finish point's
        // flag as it already was.
        switch (PlayerPrefs.GetInt("Level"))
        {
            case 0:
                babycry.SetActive(true);
                feedercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(0);
                // 220 ticks at 0.7 seconds each last about 154 seconds of real time, while the
                // clock starts at 3:40.
                timeCount = 220;
                finishPoint.canFinish = true;
                break;

            case 1:
                diapercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(1);
                timeCount = 180;

                break;
            case 2:
                babycry.SetActive(true);
                pacifiercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(2);
                timeCount = 200;

                break;

            case 3:

                babycry.SetActive(true);
                pacifiercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(3);

                hungerS.gameObject.SetActive(true);
                // With the default 0 to 1 slider range, hunger drops 0.14 every 14 seconds after a
                // 10 second delay. Seven ticks leave 0.02, and the eighth clamps the value to 0 at
                // 108 seconds, which makes Update raise the hunger warning.
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                {
                    hungerS.gameObject.SetActive(false);
                    // Here, if the hunger warning has already fired, the meter is hidden and 0.8
                    // is added to it instead of draining it.
                    IncreaseHungerSlider();
                }

                timeCount = 280;
                break;
            case 4:
                // Levels 4 and 24 run no meters. They show the throw button and the basket
                // instead.
                throwbutton.SetActive(true);
                UIManage.instance.LevelTextPanel(4);
                basket.SetActive(true);

                timeCount = 220;
                finishPoint.canFinish = true;
                break;

            case 5:

                diapercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(5);
                toiletS.gameObject.SetActive(true);
                // Toilet rises 0.12 every 12 seconds, starting at 12.5 seconds. The ninth tick
                // passes 1 and is clamped to it at 108.5 seconds, the limit Update checks for.
                InvokeRepeating("toiletSlider", 12.5f, 12f);
                timeCount = 320;

                finishPoint.canFinish = true;
                break;
            case 6:
                babycry.SetActive(true);
                pacifiercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(6);

                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);

                else
                    hungerS.gameObject.SetActive(false);


                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);


                timeCount = 320;
                finishPoint.canFinish = true;
                break;

            case 7:
                purpleDuckToy.SetActive(true);
                UIManage.instance.LevelTextPanel(7);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);
                timeCount = 320;

                break;

            case 8:

                purpleBallCloud.SetActive(true);
                UIManage.instance.LevelTextPanel(8);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);

                timeCount = 340;
                break;

            case 9:
                babycry.SetActive(true);
                pacifiercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(9);

                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 10f);
                else
                    coffeeS.gameObject.SetActive(false);
                
                Debug.Log("here is the problem");
                timeCount = 360;
                finishPoint.canFinish = true;
                break;

            case 10:
                diapercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(10);
                // These two calls each start their own chain through LightPanelOn and
                // LightPanelOFF, so two alternating cycles run side by side.
                Invoke("LightPanelOn", 4);
                Invoke("LightPanelOFF", 10);
                timeCount = 320;
                break;

            case 11:

                diapercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(11);

                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);
                timeCount = 450;



                break;
            case 12:

                swing.SetActive(true);
                UIManage.instance.LevelTextPanel(12);

                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);
                timeCount = 420;

                finishPoint.canFinish = true;
                break;

            case 13:

                purpleBallCloud.SetActive(true);
                UIManage.instance.LevelTextPanel(13);
                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 10f);
                else
                    coffeeS.gameObject.SetActive(false);
                timeCount = 320;
                break;

            case 14:
                babycry.SetActive(true);
                pacifiercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(14);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);

                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 10f);
                else
                    coffeeS.gameObject.SetActive(false);
                timeCount = 360;

                finishPoint.canFinish = true;
                break;
            case 15:
                UIManage.instance.LevelTextPanel(15);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);

                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 10f);
                else
                    coffeeS.gameObject.SetActive(false);
                timeCount = 360;


                finishPoint.canFinish = true;

                break;

            case 16:
                pacifiercloud.SetActive(true);

                UIManage.instance.LevelTextPanel(16);
                Invoke("LightPanelOn", 4);
                Invoke("LightPanelOFF", 10);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);

                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 10f);
                else
                    coffeeS.gameObject.SetActive(false);
                timeCount = 320;

                finishPoint.canFinish = true;
                break;

            case 17:

                UIManage.instance.LevelTextPanel(17);

                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 10f);
                else
                    coffeeS.gameObject.SetActive(false);


                timeCount = 220;

                finishPoint.canFinish = true;
                break;


            case 18:
                purpleBallCloud.SetActive(true);
                UIManage.instance.LevelTextPanel(18);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);

                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 10f);
                else
                    coffeeS.gameObject.SetActive(false);
                timeCount = 440;



                finishPoint.canFinish = true;
                break;
            case 19:
                YellowDuckToycloud.SetActive(true);
                UIManage.instance.LevelTextPanel(19);

                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);
                timeCount = 440;



                finishPoint.canFinish = true;
                break;

            case 20:

                diapercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(20);
                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 10f);
                else
                    coffeeS.gameObject.SetActive(false);
                timeCount = 440;

                finishPoint.canFinish = true;
                break;

            case 21:
                diapercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(21);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);


                timeCount = 440;

                finishPoint.canFinish = true;

                break;
            case 22:

                pacifiercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(22);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);

                timeCount = 440;
                finishPoint.canFinish = true;
                break;

            case 23:


                swing.SetActive(true);
                UIManage.instance.LevelTextPanel(23);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 14f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 12f);
                else
                    toiletS.gameObject.SetActive(false);

                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 10f);
                else
                    coffeeS.gameObject.SetActive(false);
                timeCount = 420;
                finishPoint.canFinish = true;
                break;
            case 24:
                throwbutton.SetActive(true);
                UIManage.instance.LevelTextPanel(24);
                basket.SetActive(true);
                timeCount = 280;
                finishPoint.canFinish = true;
                break;

            case 25:
                feedercloud.SetActive(true);
                UIManage.instance.LevelTextPanel(23);
                hungerS.gameObject.SetActive(true);
                if (!hungerfaint)
                    InvokeRepeating("hungerSLider", 10f, 45f);
                else
                    hungerS.gameObject.SetActive(false);
                toiletS.gameObject.SetActive(true);
                if (!toiletfaint)
                    InvokeRepeating("toiletSlider", 12.5f, 70f);
                else
                    toiletS.gameObject.SetActive(false);

                coffeeS.gameObject.SetActive(true);
                if (!coffeefaint)
                    InvokeRepeating("coffeeSlider", 11.6f, 100f);
                else
                    coffeeS.gameObject.SetActive(false);
                // Level 25 counts up, so it sets the tick count at which it fails instead of a
                // starting budget, and timeCount stays 0.
                giventime = 3000;
                finishPoint.canFinish = true;
                break;
        }

        // totaltime keeps the tick count the level started with: its budget, or 0 in level 25.
        totaltime = timeCount;
        if (PlayerPrefs.GetInt("Level") == 25)
        {
            // Both counters tick every 0.7 seconds of scaled time, so they stop while
            // Time.timeScale is 0.
            InvokeRepeating("Timer", 1f, 0.7f);
        }
        if (PlayerPrefs.GetInt("Level") != 25)
        {
            InvokeRepeating("TimeCounter", 1f, 0.7f);
        }
    }

    void HusbandActivate()
    {
        // Hides the shared object held in UIManage.husbandActive.
        UIManage.husbandActive.SetActive(false);
    }


    public void hungerSLider()
    {
        if (PlayerPrefs.GetInt("Level") == 25)
        {
            // In level 25 each drop also adds the Time.deltaTime of the frame in which the invoke
            // runs, so it changes a little with frame rate. At 60 fps it is about 0.08 + 0.017 =
            // 0.097.
            hungerS.value -= 0.08f + Time.deltaTime;
        }
        else
        {
            hungerS.value -= 0.14f;
        }

    }

    public void IncreaseHungerSlider()
    {
        // The slider clamps the sum to its maximum, so with a 0 to 1 range a value of 0.5 ends at
        // 1, not 1.3.
        hungerS.value += 0.8f;
    }


    public void toiletSlider()
    {
        if (PlayerPrefs.GetInt("Level") == 25)
        {
            toiletS.value += 0.08f + Time.deltaTime;
        }
        else
        {
            toiletS.value += 0.12f;
        }


    }
    public void LowToiletSlider()
    {
        // Subtracting 1 empties a 0 to 1 meter from any level, since the slider clamps at 0.
        toiletS.value -= 1;
    }

    public void coffeeSlider()
    {
        if (PlayerPrefs.GetInt("Level") == 25)
        {
            coffeeS.value -= 0.08f + Time.deltaTime;
        }
        else
        {
            coffeeS.value -= 0.12f;
        }
    }

    public void IncreasecoffeeSlider()
    {
        // As with hunger, the slider clamps the result, so 0.9 added to 0.3 gives 1 on a 0 to 1
        // range.
        coffeeS.value += 0.9f;
    }

    public void LightPanelOn()
    {
        // Each call schedules the opposite one. Started at 4 and 10 seconds, the panel shows from
        // 4 to 10, stays hidden until 30, then shows from 30 to 45 and from 65 to 80, keeping a 15
        // seconds on, 20 seconds off rhythm.
        lightpanel.SetActive(true);
        Invoke("LightPanelOFF", 15);
    }
    public void LightPanelOFF()
    {
        lightpanel.SetActive(false);
        // The panel stays hidden for 20 seconds before LightPanelOn shows it again.
        Invoke("LightPanelOn", 20);
    }

    /// <summary>
    /// Dismisses the bar-full panel for the meter in fillbar: it sets that meter's flag, closes the
    /// panel and sets time back to normal. If fillbar is still 0, nothing happens and the game
    /// stays paused.
    /// </summary>
    public void ok()
    {
        if (fillbar == 1)
        {
            hungerfaint = true;
            uiManage.barrfullclose();
            Time.timeScale = 1f;
        }

        else if (fillbar == 2)
        {
            toiletfaint = true;
            uiManage.barrfullclose();
            Time.timeScale = 1f;
        }
        else if (fillbar == 3)
        {
            coffeefaint = true;
            uiManage.barrfullclose();
            Time.timeScale = 1f;

        }
    }

    /// <summary>
    /// Clears the hunger flag so the warning can fire again the next time the meter empties.
    /// whentoilet and whencoffee do the same for their meters.
    /// </summary>
    public void wheneat()
    {
        hungerfaint = false;
    }

    public void whentoilet()
    {
        toiletfaint = false;
    }

    public void whencoffee()
    {
        coffeefaint = false;
    }


    private void Update()
    {

        // timeCount is an int, so timeCount / 60 is already whole minutes; 125 shows "2:05".
        float minutes = Mathf.Floor(timeCount / 60);
        // RoundToInt with the "00" format pads single digits, so 5 seconds shows as 05.
        float seconds = timeCount % 60;
        // Once the countdown ends, this text is replaced later in the same frame by "0".
        timeText.text = minutes + ":" + Mathf.RoundToInt(seconds).ToString("00");


        // Runs once when the meter reaches its limit; the faint flag holds it off until the meter is
        // refilled (wheneat, whentoilet, whencoffee).
        if (hungerS.value == 0f && !hungerfaint)
        {
            print(hungerS.value);
            // If two meters reach their limits in the same frame, both blocks run in turn. The
            // later block's text and fillbar value win, so ok handles only that meter, while the
            // earlier meter's flag stays set.
            uiManage.barfull();
            uiManage.fillbarText.text = "好好照顾好自己，这样才能做到最好。 \n “一个不照顾自己的母亲是不能照顾她的孩子的”。 \n 请按时吃饭！";
            hungerfaint = true;
            fillbar = 1;
            // Setting timeScale to 0 also stops every invoked tick, so the clock and meters hold
            // still until ok sets it back to 1.
            Time.timeScale = 0f;
        }

        // These exact comparisons work because the slider clamps any value that passes its end
        // back onto the end itself.
        if (toiletS.value == 1f && !toiletfaint)
        {
            uiManage.barfull();
            uiManage.fillbarText.text = "'“如果人们继续忽视上厕所的冲动，他们会患上便秘”, \n “当你需要的时候一定要去厕所。”";
            toiletfaint = true;
            fillbar = 2;
            Time.timeScale = 0f;
        }

        if (coffeeS.value == 0f && !coffeefaint)
        {
            uiManage.barfull();
            uiManage.fillbarText.text = "医生说， \n “咖啡可以提高能量水平，让你更聪明” \n 请拿上杯子吧。";
            coffeefaint = true;
            fillbar = 3;
            Time.timeScale = 0f;
        }

        // Level 25 fails when the count-up reaches giventime: 3000 ticks at 0.7 seconds, about
        // 2100 seconds. Levels 0 to 24 fail when the countdown reaches 0.
        if (PlayerPrefs.GetInt("Level") == 25)
        {
            if (timeCount >= giventime)
            {

                if (!failBool)
                {
                    uiManage.Failed();
                    failBool = true;
                }

            }

        }
        else if (PlayerPrefs.GetInt("Level") <= 24)
        {
            if (timeCount <= 0)
            {
                // The count is held at 0, and the clock shows "0" instead of the minutes and
                // seconds text written earlier in this frame.
                timeCount = 0;
                timeText.text = "0";
                if (timeCount == 0)
                {
                    if (!failBool)
                    {
                        uiManage.Failed();
                        failBool = true;
                    }

                }
            }
        }
    }

    void Timer()
    {
        // Ticks are skipped while UIManage's TextPanel is shown, so time spent reading the level
        // text does not count.
        if (!UIManage.instance.TextPanel.activeSelf)
        {
            timeCount++;
        }
    }

    void TimeCounter()
    {
        if (!UIManage.instance.TextPanel.activeSelf)
        {
            timeCount--;
        }
    }
}
