/*
 * Each time this object is disabled with a grade text assigned, adds 25 grade points, saves them
 * as the current score, raises the stored best grade if beaten, and shows the total.
 */
using UnityEngine;

public class GradePoints : MonoBehaviour
{
    public void OnDisable()
    {
        if (UIManage.instance.gradeText)
        {
            PlayerPrefs.SetInt("YourScore", 0);
            UIManage.instance.gradepoints += 25;
            PlayerPrefs.SetInt("YourScore", UIManage.instance.gradepoints);

            if (UIManage.instance.gradepoints > PlayerPrefs.GetInt("Grade", 0))
            {
                PlayerPrefs.SetInt("Grade", UIManage.instance.gradepoints);

            }

            UIManage.instance.gradeText.text = UIManage.instance.gradepoints.ToString();


        }
    }
}
