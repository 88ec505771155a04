/*
 * Fills a UI slider over unscaled time, so it still fills while Time.timeScale is 0. Once the
 * value reaches 1, it loads a scene chosen by the name of the last object selected in the event
 * system. When myScript is set, it loads the gameplay scene whatever was selected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;



public class LoadingSlider : MonoBehaviour
{
    public Slider loadingSlider;                            //Referance of the loading slider
    public string backbtn = "BackBtn";
    public string gameplay = "play";
    public string restart = "Restart";
    public string survival = "SurvivalMode";
    public float amount = 0.5f;
    private GameObject selected;
    public bool myScript;


    void Start()
    {
    }
  

    
    void Update()
    {
        // At amount 0.5, going from 0 to 1 takes two seconds.
        loadingSlider.value += amount  * Time.unscaledDeltaTime;

        if(EventSystem.current.currentSelectedGameObject != null)
        {
            // Keeps the last non-null selection, so a click that clears the selection does not
            // lose which button started loading.
            selected = EventSystem.current.currentSelectedGameObject;
        }
          
        // Main menu to gameplay
        if(myScript == true)
        {
            if (loadingSlider.value == 1)
            {
                SceneManager.LoadScene("GamePlay 3");
            }
        }

        // Until something has been selected, only the myScript path can load a scene.
        if (selected == null)
            return;

        // After click on start button show admob and SeesionManager to gamePlay
        if (gameplay == selected.name)
        {
            if (loadingSlider.value == 1)
            {
                SceneManager.LoadScene("GamePlay 3");
                ADManager._instance.showInsert();
            }
        }
        if (backbtn == selected.name)
        {
            if(loadingSlider.value == 1)
            {
                SceneManager.LoadScene("Menu");
                ADManager._instance.showInsert();

            }
        }

        // for survival mode 
        if (survival == selected.name)
        {
            if (loadingSlider.value == 1)
            {
                SceneManager.LoadScene("SurvivalMode");
                ADManager._instance.showInsert();

            }
        }
    }

}
