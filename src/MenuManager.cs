/*
 * Runs the main menu. It seeds and applies the Music and Sound settings, shows or hides the
 * survival-mode lock based on the unlocked level, and switches between the menu, settings, exit
 * and VIP panels. Each audio toggle writes its preference and applies it at once, and vipoffer()
 * writes the unlock and ad-removal preferences.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuManager : MonoBehaviour
{
    public GameObject exitPanel;
    public GameObject settingPanel;
    public GameObject menuPanel;
    public Button musicOffBtn, soundOffBtn;


    public AudioClip btnClips;
    public AudioSource audioSource;
    public GameObject vipPopup;
    public Button survivalMode;
    public GameObject survivalLockImg;

    public void OnEnable()
    {
        // Survival mode counts as unlocked from ULockLevel 3. This check runs only on enable, so a
        // change made while the menu is open shows the next time the menu is enabled.
        if(PlayerPrefs.GetInt("ULockLevel") >= 3)
        {
            survivalLockImg.SetActive(false);
    
        }
        else
        {
            survivalLockImg.SetActive(true);
        }
        ADManager._instance.showInsert();
    }

    void Awake()
    {


        // Only Sound is tested, but both keys are written together here, so a first launch starts
        // with music and sound on.
        if (!PlayerPrefs.HasKey("Sound"))
        {

            PlayerPrefs.SetInt("Music", 1);
            PlayerPrefs.SetInt("Sound", 1);
        }
        if (PlayerPrefs.GetInt("Music") == 1)
        {
            GetComponent<AudioSource>().mute = false;
        }
        else
        {
            GetComponent<AudioSource>().mute = true;
        }
        // AudioListener.pause also pauses the music source, so Sound off silences everything in
        // this scene.
        if (PlayerPrefs.GetInt("Sound") == 1)
        {
            AudioListener.pause = false;
        }
        else
        {
            AudioListener.pause = true;
        }


        

    }
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        Time.timeScale = 1;

        // Default for the key that Levelscript sets to 1 once the stored level reaches 2.
        if (!PlayerPrefs.HasKey("addrun"))
        {
            PlayerPrefs.SetInt("addrun", 0);
        }

        Debug.Log("Level Add run" + PlayerPrefs.GetInt("addrun"));

      
        try
        {
            Debug.Log("gamestart");
        }
        catch
        {

        }

        
    }

    void Update()
    {
    }

    public void Play()
    {
        audioSource.PlayOneShot(btnClips);
        SceneManager.LoadScene("LevelSelection");

    }
    public void RateUs()
    {
        Application.OpenURL("itms-apps://itunes.apple.com/app/idYOUR_APP_ID");
    }
    public void MoreGames()
    {
    }


    public void Setting()
    {
        ADManager._instance.showInsert();
        audioSource.PlayOneShot(btnClips);
        settingPanel.SetActive(true);
        menuPanel.SetActive(false);
    }


    public void Exit()
    {
        ADManager._instance.exitGame();
    }public void ExitYes()
    {
        ADManager._instance.exitGame();
        audioSource.PlayOneShot(btnClips);
        Application.Quit();
    }
    public void ExitNo()
    {
        audioSource.PlayOneShot(btnClips);
        exitPanel.SetActive(false);
        menuPanel.SetActive(true);
    }

    public void Back()
    {
        audioSource.PlayOneShot(btnClips);
        settingPanel.SetActive(false);
        menuPanel.SetActive(true);

    }

    public void MusicOff()
    {
        musicOffBtn.gameObject.SetActive(false);
        // SetInt alone keeps the value in memory; Unity writes PlayerPrefs to disk on a normal
        // quit or on PlayerPrefs.Save().
        PlayerPrefs.SetInt("Music", 0);

        GetComponent<AudioSource>().mute = true;
    }
    public void MusicOn()
    {
        musicOffBtn.gameObject.SetActive(true);
        PlayerPrefs.SetInt("Music", 1);
        GetComponent<AudioSource>().mute = false;
    }
    public void SoundOff()
    {
        soundOffBtn.gameObject.SetActive(false);
        PlayerPrefs.SetInt("Sound", 0);

        AudioListener.pause = true;
    }
    public void SoundOn()
    {
        soundOffBtn.gameObject.SetActive(true);
        PlayerPrefs.SetInt("Sound", 1);

        AudioListener.pause = false;

    }

    public void vipButton()
    {
        vipPopup.SetActive(true);
    }

    public void closevipPopup()
    {
        ADManager._instance.showInsert();
        vipPopup.SetActive(false);
    }

    public void vipoffer()
    {
        // 25 is the highest level LevelManager handles and also passes the survival-lock check of
        // 3, which takes effect on the next OnEnable.
        PlayerPrefs.SetInt("ULockLevel", 25);
        PlayerPrefs.SetInt("removeads", 1);
    }
}
