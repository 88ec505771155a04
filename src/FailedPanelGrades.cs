/*
 * Each time the object is enabled, fills three UI texts: the saved score, the saved grade, and
 * GameManager's time count shown as minutes and two-digit seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class FailedPanelGrades : MonoBehaviour
{
    public Text gradePoints;
    public Text highScore;
    public Text time;



    public void OnEnable() {
        gradePoints.text = PlayerPrefs.GetInt("YourScore").ToString();
        highScore.text = PlayerPrefs.GetInt("Grade").ToString();
        // Example: 125 seconds shows as 2:05.
        float minutes = Mathf.Floor(GameManager.Myinstance.timeCount / 60);
        float seconds = GameManager.Myinstance.timeCount % 60;
        time.text = minutes + ":" + Mathf.RoundToInt(seconds).ToString("00");
    }
}
