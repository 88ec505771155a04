/*
 * In-level UI controller that drives the pause, fail, revive, complete, next-level and restart
 * flows. It freezes and resumes play through Time.timeScale and enables or disables the touchobj
 * input component to match. Progress (Level, ULockLevel, rate) and several three-step ad counters
 * live in PlayerPrefs, which other scenes read across scene loads. Start must run before
 * videoSpeed or ReviveClick, because their ad callbacks reach this object through the static
 * instance. A fail opens the failed panel once; Revive reopens play, adds 30 to the time budget
 * and re-arms the fail guard.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.SceneManagement;

public class UIManage : MonoBehaviour
{
    public GameObject completePanel, failedPanel, pausedPanel, rateUsPanel,speedPanel;
    public GameManager gamemanager;
    public GameObject[] obj;
    public PlayerController player;
    public RuntimeAnimatorController lev5AnimControler;
    Vector3 p; Quaternion r;
    public GameObject TextPanel;
    public GameObject[] levelText;
    public GameObject level12cloths;
    /// <summary>
    /// Filled by invoke from objects tagged "Husband" and "Husband1"; they stay null until that
    /// call runs, and become null if no object carries the tag.
    /// </summary>
    public static GameObject husbandActive, husband1;
    /// <summary>
    /// Assigned in Start; the ad callbacks in videoSpeed and ReviveClick go through this reference
    /// rather than this.
    /// </summary>
    public static UIManage instance;
    public GameObject[] InterText;
	public GameObject InterPanel, Conversation;
	public GameObject[] stars;
	public CameraShake camshake;
	public TouchObject touchobj;
    public AudioClip btnClick;
    public Button revieveBtn;
    public GameObject revivePanel;
    /// <summary>
    /// Incremented by Next, FailedRestart and Restart; Restart shows an interstitial only when the
    /// value is even.
    /// </summary>
    public int num;
	public GameObject reviveBtn;
	/// <summary>
	/// Any value above zero makes Update hide reviveBtn every frame, overriding the enable done in
	/// FailWait.
	/// </summary>
	public int revive_count;

	public GameObject fillbarPopup;
	public Text fillbarText;

    [Header("LevelCompleteStar")]
    public GameObject[] levelStars;

    public newLevelManagerForGameplay _levelManager;

    public GameObject reviveButton;

    /// <summary>
    /// Set by Revive so that later fails in the same session show no revive button; this allows one
    /// revive per level load.
    /// </summary>
    public bool reviveOneTime;

    public Text gradeText;

    public int gradepoints;

    int rateus;

    /// <summary>
    /// Freezes time at load and shows the intro text for the saved Level, which must be a valid
    /// index into levelText. TextOK later resumes play.
    /// </summary>
    void Start()
	{
        instance = this;
        if (gradeText)
        {
            gradeText.text = "0";
        }

        levelText[PlayerPrefs.GetInt("Level")].SetActive(true);
        Time.timeScale = 0;
        // Invoke counts scaled time, so with timeScale at 0 this fires only once play has resumed
        // for 3 seconds.
        Invoke("invoke", 3);
    }

    void invoke()
    {
        husbandActive = GameObject.FindGameObjectWithTag("Husband");
        husband1 = GameObject.FindGameObjectWithTag("Husband1");

    }

    /// <summary>
    /// Guards Failed so FailWait runs once per fail; Revive clears it.
    /// </summary>
    bool oneTime;

    public void Failed()
    {
        // A fail that arrives after the complete panel is open is ignored.
        if (completePanel.activeSelf == false)
        {
            if(oneTime==false)
            {
                FailWait();

                oneTime = true;
            }

        }

    }

    /// <summary>
    /// A full bar counts as a fail and follows the same once-only path.
    /// </summary>
    public void barfull()
    {
        Failed();
    }

    public void barrfullclose()
    {
        fillbarPopup.SetActive(false);
    }

	public void showSpeed()
	{
        speedPanel.SetActive(true);
    }

	/// <summary>
	/// The failedPanel check guards only the switch; CompleteWait is scheduled either way.
	/// </summary>
	public void Complete()
    {
        if (failedPanel.activeSelf == false)
        {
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

        // Scaled-time delay: CompleteWait fires only while timeScale is above zero.
        Invoke("CompleteWait", 0.01f);
	}

	/// <summary>
	/// Disabling touchobj before freezing time keeps touches from acting on the paused scene;
	/// Resume restores both.
	/// </summary>
	public void Paused()
	{
		touchobj.enabled = false;
		pausedPanel.SetActive(true);
        GameManager.Myinstance.audioSource.PlayOneShot(btnClick);
        Time.timeScale = 0;
        ADManager._instance.showInsert();
	}

	public void Resume()
	{
		touchobj.enabled = true;
		Time.timeScale = 1f;
		pausedPanel.SetActive(false);
        GameManager.Myinstance.audioSource.PlayOneShot(btnClick);
    }

    /// <summary>
    /// Shows the failed screen and freezes play. The revive button is offered only if no revive has
    /// been used yet.
    /// </summary>
    public void FailWait()
    {

        if (!reviveOneTime)
        {
            reviveBtn.SetActive(true);
        }
        else
        {
            reviveBtn.SetActive(false);
        }
        failedPanel.SetActive(true);
        touchobj.enabled = false;
        Time.timeScale = 0;
        try
        {
            // Counter cycle: a missing key reads 0, is reset to 3 and then stored as 2. Later
            // calls store 1, then 0, and the next call resets it again, so stored values run 2, 1,
            // 0, 2, 1, 0.
            if (PlayerPrefs.GetInt("Lose_Ad_Count") == 0 || PlayerPrefs.GetInt("Lose_Ad_Count") < 0)
            {
                PlayerPrefs.SetInt("Lose_Ad_Count", 3);
            }
            PlayerPrefs.SetInt("Lose_Ad_Count", (PlayerPrefs.GetInt("Lose_Ad_Count") - 1));
        }
        catch { }
    }

    public void CompleteWait()
    {
        // Unlocks the next level only when the current level is the furthest reached. Example:
        // with ULockLevel 4, finishing Level 4 stores 5, while replaying Level 2 leaves it at 4.
        if (PlayerPrefs.GetInt("ULockLevel") <= PlayerPrefs.GetInt("Level"))
        {
            PlayerPrefs.SetInt("ULockLevel", PlayerPrefs.GetInt("ULockLevel") + 1);
        }
        completePanel.SetActive(true);

        // Stars go by time left against totaltime. With totaltime 120: three stars at 60 or more
        // left, two from 40 up to 60, one below 40. All three are set each time so that an earlier
        // result is overwritten.
        if (gamemanager.timeCount >= gamemanager.totaltime / 2)
        {
            levelStars[0].SetActive(true);
            levelStars[1].SetActive(true);
            levelStars[2].SetActive(true);

        }
        else if(gamemanager.timeCount < gamemanager.totaltime / 2 && gamemanager.timeCount >= gamemanager.totaltime / 3)
        {
            levelStars[0].SetActive(true);
            levelStars[1].SetActive(true);
            levelStars[2].SetActive(false);
        }
        else
        {
            levelStars[0].SetActive(true);
            levelStars[1].SetActive(false);
            levelStars[2].SetActive(false);
        }

        Time.timeScale = 0;
        try
        {
            // Same 3-step cycle as Lose_Ad_Count, on its own key.
            if (PlayerPrefs.GetInt("Win_Ad_Count") == 0 || PlayerPrefs.GetInt("Win_Ad_Count") < 0)
            {
                PlayerPrefs.SetInt("Win_Ad_Count", 3);
            }
            PlayerPrefs.SetInt("Win_Ad_Count", (PlayerPrefs.GetInt("Win_Ad_Count") - 1));
        }
        catch { }


        // Sets the rate flag at levels 0, 3, 6 and so on, but only while it is still 0; RateNow
        // writes the same flag.
        if (PlayerPrefs.GetInt("Level") % 3 == 0 && PlayerPrefs.GetInt("rate") == 0)
        {
            PlayerPrefs.SetInt("rate", 1);
        }
    }
    
	/// <summary>
	/// Level is saved before the level manager runs, so Level() and play() see the new index.
	/// </summary>
	public void Next()
	{
		PlayerPrefs.SetInt("Level",PlayerPrefs.GetInt("Level") + 1);
        _levelManager.Level();
        _levelManager.play();
        try
        {
            // An interstitial shows only when the counter is reset. Starting from a missing key,
            // the first Next shows one and stores 2, the next two calls store 1 and 0 with no ad,
            // and the fourth shows one again.
            if (PlayerPrefs.GetInt("Next_Ad_Count") == 0 || PlayerPrefs.GetInt("Next_Ad_Count") < 0)
            {
                PlayerPrefs.SetInt("Next_Ad_Count", 3);
                ADManager._instance.showInsert();
            }
            PlayerPrefs.SetInt("Next_Ad_Count", (PlayerPrefs.GetInt("Next_Ad_Count") - 1));
        }
        catch { }
        num++;

    }

    /// <summary>
    /// Grants a 20 s speed buff. isFree grants it with no ad. A getGGType() of 0 also grants it
    /// directly. Otherwise the grant happens only in the rewarded-video callback. When
    /// ObvoFenAdsManager.instance is missing, nothing happens.
    /// </summary>
    public void videoSpeed(bool isFree)
    {
        if (ObvoFenAdsManager.instance)
        {
            if (isFree)
            {
                RigidbodyFirstPersonController.instance.movementSettings.BuffTime = 20.0f;
                instance.speedPanel.SetActive(false);
                ObvoFenAdsManager.instance.onEvent(EEventName.FreeBuff, " ");
                return;
            }

            if (ADManager._instance.getGGType() == 0)
            {
                RigidbodyFirstPersonController.instance.movementSettings.BuffTime = 20.0f;
                instance.speedPanel.SetActive(false);
                ObvoFenAdsManager.instance.onEvent(EEventName.LevelBuff, " ");
                return;
            }
            // Without a free grant or a getGGType of 0, the buff is applied only in this success
            // callback, passed as the first argument to showVideo.
            ADManager._instance.showVideo(() =>
            {
                RigidbodyFirstPersonController.instance.movementSettings.BuffTime = 20.0f;
                instance.speedPanel.SetActive(false);
                ObvoFenAdsManager.instance.onEvent(EEventName.LevelBuff, " ");
            }, null);
        }
    }

    /// <summary>
    /// Reloads the current mode after a fail: Level 25 goes to "SurvivalMode" and any other level
    /// to "GamePlay 3". It shares Restart_Ad_Count with Restart but never shows an interstitial
    /// itself.
    /// </summary>
    public void FailedRestart()
    {
        if (PlayerPrefs.GetInt("Level") == 25)
        {
            SceneManager.LoadScene("SurvivalMode");
            // LoadScene takes effect at the end of the frame, so the click sound and the counter
            // update below still run.
            GameManager.Myinstance.audioSource.PlayOneShot(btnClick);
        }
        else
        {
            SceneManager.LoadScene("GamePlay 3");
            GameManager.Myinstance.audioSource.PlayOneShot(btnClick);
        }
        try
        {
            if (PlayerPrefs.GetInt("Restart_Ad_Count") == 0 || PlayerPrefs.GetInt("Restart_Ad_Count") < 0)
            {
                PlayerPrefs.SetInt("Restart_Ad_Count", 3);
            }
            PlayerPrefs.SetInt("Restart_Ad_Count", (PlayerPrefs.GetInt("Restart_Ad_Count") - 1));
        }
        catch { }
        num++;
    }

    /// <summary>
    /// Does the same reload and counter step as FailedRestart, and also shows an interstitial when
    /// num is even. For example, num 0 shows an ad and becomes 1; the next call skips the ad.
    /// </summary>
    public void Restart()
	{
        if (PlayerPrefs.GetInt("Level") == 25)
        {
            SceneManager.LoadScene("SurvivalMode");
            GameManager.Myinstance.audioSource.PlayOneShot(btnClick);
        }
        else
        {
            SceneManager.LoadScene("GamePlay 3");
            GameManager.Myinstance.audioSource.PlayOneShot(btnClick);
        }
        try
        {
            if (PlayerPrefs.GetInt("Restart_Ad_Count") == 0 || PlayerPrefs.GetInt("Restart_Ad_Count") < 0)
            {
                PlayerPrefs.SetInt("Restart_Ad_Count", 3);
            }
            PlayerPrefs.SetInt("Restart_Ad_Count", (PlayerPrefs.GetInt("Restart_Ad_Count") - 1));
        }
        catch { }
        if (num % 2 == 0)
        {
            ADManager._instance.showInsert();
        }
        num++;
    }

	/// <summary>
	/// The interstitial is requested before the Menu scene load is queued; the counter step follows
	/// the usual 3-step cycle.
	/// </summary>
	public void Home()
	{
        ADManager._instance.showInsert();
		GameManager.Myinstance.audioSource.PlayOneShot(btnClick);
		SceneManager.LoadScene("Menu");
        try
        {
            if (PlayerPrefs.GetInt("Home_Ad_Count") == 0 || PlayerPrefs.GetInt("Home_Ad_Count") < 0)
            {
                PlayerPrefs.SetInt("Home_Ad_Count", 3);
            }
            PlayerPrefs.SetInt("Home_Ad_Count", (PlayerPrefs.GetInt("Home_Ad_Count") - 1));
        }
        catch { }
    }

    public void RateNow()
    {
        rateUsPanel.SetActive(false);
        PlayerPrefs.SetInt("rate", 1);
        
    }

    public void RateLater()
    {
        rateUsPanel.SetActive(false);
    }

    /// <summary>
    /// Closes the intro text panel opened by Start or LevelTextPanel and resumes time and touch
    /// input.
    /// </summary>
    public void TextOK()
    {
        Time.timeScale = 1;

        TextPanel.SetActive(false);
		touchobj.enabled = true;
	}

    /// <summary>
    /// Brings play back after a fail. It marks the single revive as used and extends the time
    /// budget by 30: giventime for Level 25, timeCount otherwise.
    /// </summary>
    public void Revive()
    {
        failedPanel.SetActive(false);

        reviveOneTime = true;

        if (PlayerPrefs.GetInt("Level") == 25)
        {
            GameManager.Myinstance.giventime += 30;

        }
        else
        {
            GameManager.Myinstance.timeCount += 30;
        }
        // Nudges the stat sliders away from their fail edge: toiletS goes down by 1 when at or
        // below 1, while hungerS and coffeeS go up by 1 when at or below 0. A Unity Slider clamps
        // each value to its min and max.
        if (GameManager.Myinstance.toiletS.value <= 1)
        {
            GameManager.Myinstance.toiletS.value -= 1;
        }
        if (GameManager.Myinstance.hungerS.value <= 0)
        {
            GameManager.Myinstance.hungerS.value += 1;
        }
        if (GameManager.Myinstance.coffeeS.value <= 0)
        {
            GameManager.Myinstance.coffeeS.value += 1;
        }
        // Clearing oneTime and failBool lets a later fail open the failed panel again, this time
        // without a revive button.
        oneTime = false;

        GameManager.Myinstance.failBool = false;
        GameManager.Myinstance.audioSource.PlayOneShot(btnClick);
        OFFPanel();
    }

    private void Update()
    {
        if (revive_count > 0)
        {
            reviveBtn.SetActive(false);
        }
    }

    /// <summary>
    /// With getGGType 0 the revive happens at once; otherwise it happens only when the rewarded
    /// video reports success. If ObvoFenAdsManager.instance is missing, nothing happens.
    /// </summary>
    public void ReviveClick()
    {
        if (ObvoFenAdsManager.instance)
        {
            if (ADManager._instance.getGGType() == 0)
            {
                instance.Revive();
                ObvoFenAdsManager.instance.onEvent(EEventName.LevelRevive, " ");
                return;
            }
            ADManager._instance.showVideo(() =>
            {
                instance.Revive();
                ObvoFenAdsManager.instance.onEvent(EEventName.LevelRevive, " ");
            }, null);
        }
    }

    /// <summary>
    /// Undoes the freeze from FailWait by resuming time and touch input, and hides the revive
    /// panel.
    /// </summary>
    public void OFFPanel()
    {
        revivePanel.SetActive(false);
        Time.timeScale = 1;
        touchobj.enabled = true;
    }
    /// <summary>
    /// Resumes time and hides the interaction panels. The text entry it hides is chosen by the
    /// "Inter" key, which must index into InterText.
    /// </summary>
    public void Panelhide()
	{
		Time.timeScale = 1;
		InterPanel.SetActive(false);
		Conversation.SetActive(false);
		InterText[PlayerPrefs.GetInt("Inter")].SetActive(false);
	}

	void TimeS()
	{
		Time.timeScale = 0;
	}

	public void pictureBtn()
    {
		print("Image Pressed");
    }

    /// <summary>
    /// Each case from 0 to 25 does the same steps for its own index: it blocks touch input, shows
    /// TextPanel with levelText[level] and freezes time until TextOK. Any other value leaves
    /// everything unchanged.
    /// </summary>
    public void LevelTextPanel(int level)
    {
        switch (level)
        {
            case 0:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[0].SetActive(true);
                Time.timeScale = 0;
                break;
            case 1:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[1].SetActive(true);
                Time.timeScale = 0;
                break;
            case 2:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[2].SetActive(true);
                Time.timeScale = 0;
                break;
            case 3:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[3].SetActive(true);
                Time.timeScale = 0;
                break;
            case 4:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[4].SetActive(true);
                Time.timeScale = 0;
                break;
            case 5:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[5].SetActive(true);
                Time.timeScale = 0;
                break;
            case 6:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[6].SetActive(true);
                Time.timeScale = 0;
                break;
            case 7:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[7].SetActive(true);
                Time.timeScale = 0;
                break;
            case 8:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[8].SetActive(true);
                Time.timeScale = 0;
                break;
            case 9:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[9].SetActive(true);
                Time.timeScale = 0;
                break;
            case 10:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[10].SetActive(true);
                Time.timeScale = 0;
                break;
            case 11:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[11].SetActive(true);
                Time.timeScale = 0;
                break;
            case 12:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[12].SetActive(true);
                Time.timeScale = 0;
                break;
            case 13:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[13].SetActive(true);
                Time.timeScale = 0;
                break;
            case 14:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[14].SetActive(true);
                Time.timeScale = 0;
                break;
            case 15:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[15].SetActive(true);
                Time.timeScale = 0;
                break;
            case 16:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[16].SetActive(true);
                Time.timeScale = 0;
                break;
            case 17:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[17].SetActive(true);
                Time.timeScale = 0;
                break;
            case 18:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[18].SetActive(true);
                Time.timeScale = 0;
                break;
            case 19:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[19].SetActive(true);
                Time.timeScale = 0;
                break;
            case 20:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[20].SetActive(true);
                Time.timeScale = 0;
                break;
            case 21:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[21].SetActive(true);
                Time.timeScale = 0;
                break;
            case 22:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[22].SetActive(true);
                Time.timeScale = 0;
                break;
            case 23:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[23].SetActive(true);
                Time.timeScale = 0;
                break;
            case 24:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[24].SetActive(true);
                Time.timeScale = 0;
                break;

            case 25:
                touchobj.enabled = false;
                TextPanel.SetActive(true);
                levelText[25].SetActive(true);
                Time.timeScale = 0;
                break;
        }
    }
}
