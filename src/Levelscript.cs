/*
 * Unlocks one level-selection button: Start creates ULockLevel as 0 if it is absent, then enables
 * the Button and hides lockimage when ULockLevel is at least levelNo.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Levelscript : MonoBehaviour
{
    public GameObject lockimage;
    public int levelNo;

    void Start()
    {
        if (!PlayerPrefs.HasKey("ULockLevel"))
        {
            PlayerPrefs.SetInt("ULockLevel", 0);
            PlayerPrefs.Save();
        }
        if (PlayerPrefs.GetInt("ULockLevel") >= levelNo)
        {
            GetComponent<Button>().enabled = true;
            lockimage.SetActive(false);
        }
        // Sets addrun once the stored level reaches 2; MenuManager.Start defaults it to 0 and logs
        // it.
        if(PlayerPrefs.GetInt("Level") >= 2)
        {
            PlayerPrefs.SetInt("addrun",1);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
