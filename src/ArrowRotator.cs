/*
 * Keeps this object's forward axis aimed at a target chosen from tagged scene objects and the
 * saved level number. Start looks up the tagged points and, for a few levels, switches to a fixed
 * step target. Update reads the level from PlayerPrefs each frame and walks that level's point
 * chain in order, aiming at the first point still active and falling back to FPoint once none are.
 * Because the checks run every frame, deactivating a point from elsewhere moves the arrow on to
 * the next one.
 */
using UnityEngine;
using UnityEngine.UI;
using ControlFreak2;

public class ArrowRotator : MonoBehaviour
{
    /// <summary>
    /// Set by the "Point" tag in Start, which replaces any value assigned in the Inspector; its
    /// null check in Update gates every point chain.
    /// </summary>
    public GameObject point;
    
    /// <summary>
    /// Fallback target once a level's chain has no active point, or when point is null on a level
    /// with no chain of its own.
    /// </summary>
    public GameObject FPoint;
    /// <summary>
    /// Used instead of all points whenever stepTrigger is true; Start activates it for levels 1, 6,
    /// 7 and 12.
    /// </summary>
    public GameObject stepPoint;

    /// <summary>
    /// Filled by tag in Start; FindGameObjectWithTag returns only active objects, so a point that
    /// is inactive at that moment stays null.
    /// </summary>
    private GameObject point1;
    private GameObject point2;
    private GameObject point3;
    private GameObject point4;
    private GameObject point5;
    private GameObject point6;
    /// <summary>
    /// Checked first in every Update; while true the arrow faces only stepPoint, so clearing it at
    /// runtime hands control back to the level chains.
    /// </summary>
    public bool stepTrigger = false;

    private void Start()
    {
        point = GameObject.FindGameObjectWithTag("Point");
        point1 = GameObject.FindGameObjectWithTag("Point1");
        point2 = GameObject.FindGameObjectWithTag("Point2");
        point3 = GameObject.FindGameObjectWithTag("Point3");
        point4 = GameObject.FindGameObjectWithTag("Point4");
        point5 = GameObject.FindGameObjectWithTag("Point5");

        // GetInt returns 0 when the key is missing, which sends Update to its generic branch.
        int level = PlayerPrefs.GetInt("Level");
        if(level==1 || level==6 || level==7 || level==12)
        {
            // Only these four levels show the step target here; on other levels it keeps the
            // active state the scene gave it.
            stepPoint.SetActive(true);
            stepTrigger = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (stepTrigger == false)
        {
            // The level is read again on each comparison, so a change to the saved value takes
            // effect on the next frame. Within each level the order of checks matters: only the
            // first active point in the chain is aimed at.
            if (PlayerPrefs.GetInt("Level") == 15)
            {
                // On the listed levels, a null point means no LookAt runs at all, so the arrow
                // keeps its last rotation.
                if(point != null) {
                    if (point.activeSelf)
                    {
                        // LookAt turns the transform so its forward axis points at the target's
                        // position.
                        transform.LookAt(point.transform);
                    }
                    else if (point1.activeSelf)
                    {
                        transform.LookAt(point1.transform);
                    }
                    else if (point2.activeSelf)
                    {
                        transform.LookAt(point2.transform);
                    }
                    else
                    {
                        transform.LookAt(FPoint.transform);
                    }
                }
            }
            else if (PlayerPrefs.GetInt("Level") == 17)
            {
                if (point != null)
                {
                    if (point.activeSelf)
                    {
                        transform.LookAt(point.transform);
                    }
                    else if (point1.activeSelf)
                    {
                        transform.LookAt(point1.transform);
                    }
                    else if (point2.activeSelf)
                    {
                        transform.LookAt(point2.transform);
                    }
                    else
                    {
                        transform.LookAt(FPoint.transform);
                    }
                }
            }
            else if (PlayerPrefs.GetInt("Level") == 18)
            {
                if (point != null)
                {
                    if (point.activeSelf)
                    {
                        transform.LookAt(point.transform);
                    }
                    else if (point1.activeSelf)
                    {
                        transform.LookAt(point1.transform);
                    }
                    else if (point2.activeSelf)
                    {
                        transform.LookAt(point2.transform);
                    }
                    else if (point3.activeSelf)
                    {
                        transform.LookAt(point3.transform);
                    }
                    else
                    {
                        transform.LookAt(FPoint.transform);
                    }
                }
            }
            else if (PlayerPrefs.GetInt("Level") == 19)
            {
                if (point != null)
                {
                    if (point.activeSelf)
                    {
                        transform.LookAt(point.transform);
                    }
                    else if (point1.activeSelf)
                    {
                        transform.LookAt(point1.transform);
                    }
                    else if (point2.activeSelf)
                    {
                        transform.LookAt(point2.transform);
                    }
                    else if (point3.activeSelf)
                    {
                        transform.LookAt(point3.transform);
                    }
                    else if (point4.activeSelf)
                    {
                        transform.LookAt(point4.transform);
                    }
                    else if (point5.activeSelf)
                    {
                        transform.LookAt(point5.transform);
                    }
                    else
                    {
                        transform.LookAt(FPoint.transform);
                    }
                }
            }
            else if (PlayerPrefs.GetInt("Level") == 20)
            {
                if (point != null)
                {
                    if (point.activeSelf)
                    {
                        transform.LookAt(point.transform);
                    }
                    else if (point1.activeSelf)
                    {
                        transform.LookAt(point1.transform);
                    }
                    else
                    {
                        transform.LookAt(FPoint.transform);
                    }
                }
            }
            else if (PlayerPrefs.GetInt("Level") == 21)
            {
                if (point != null)
                {
                    if (point.activeSelf)
                    {
                        transform.LookAt(point.transform);
                    }
                    else if (point1.activeSelf)
                    {
                        transform.LookAt(point1.transform);
                    }
                    else if (point2.activeSelf)
                    {
                        transform.LookAt(point2.transform);
                    }
                    else
                    {
                        transform.LookAt(FPoint.transform);
                    }
                }
            }
            else if (PlayerPrefs.GetInt("Level") == 22)
            {
                if (point != null)
                {
                    if (point.activeSelf)
                    {
                        transform.LookAt(point.transform);
                    }
                    else if (point1.activeSelf)
                    {
                        transform.LookAt(point1.transform);
                    }
                    else if (point2.activeSelf)
                    {
                        transform.LookAt(point2.transform);
                    }
                    else
                    {
                        transform.LookAt(FPoint.transform);
                    }
                }
            }
            else if (PlayerPrefs.GetInt("Level") == 23)
            {
              if (point != null)
                {
                    if (point.activeSelf)
                    {
                        transform.LookAt(point.transform);
                    }
                    else if (point1.activeSelf)
                    {
                        transform.LookAt(point1.transform);
                    }
                    else if (point2.activeSelf)
                    {
                        transform.LookAt(point2.transform);
                    }
                    else
                    {
                        transform.LookAt(FPoint.transform);
                    }
                }
            }
            else if (PlayerPrefs.GetInt("Level") == 24)
            {
                if (point != null)
                {
                    if (point.activeSelf)
                    {
                        transform.LookAt(point.transform);
                    }
                    else if (point1.activeSelf)
                    {
                        transform.LookAt(point1.transform);
                    }
                    else if (point2.activeSelf)
                    {
                        transform.LookAt(point2.transform);
                    }
                    else
                    {
                        transform.LookAt(FPoint.transform);
                    }
                }
            }
            else
            {
                if (point != null)
                {
                    if (point.activeSelf)
                    {
                        // Logs on every frame while this branch runs.
                        Debug.Log("Point is Active");
                        transform.LookAt(point.transform);
                    }
                    else
                    {
                        Debug.Log("Point not Active");
                        transform.LookAt(FPoint.transform);
                    }
                }
                else
                {
                    transform.LookAt(FPoint.transform);

                }
            }
        }
        else
        {
            // Reached whenever stepTrigger is true, whatever the level.
            transform.LookAt(stepPoint.transform);
        }
    }
}
