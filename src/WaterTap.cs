/*
 * Reacts to a Feeder- or Pacifier-tagged object entering this trigger: it plays the player's Wash
 * animation and a splash, disables the first-person controller, and shows a wait panel and bar. It
 * also swaps which held item is visible on the player's PlayerController. Delayed steps run
 * through coroutines and Invoke: control returns and the item swaps at three seconds, and the
 * splash, panel and oneTime guard clear at four. The first contact in each four-second window also
 * hides the active pick point and calls next().
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class WaterTap : MonoBehaviour
{
    public GameObject water1, cookingWaitPanel, foodMakeBar;
    public GameObject player, WaterSplash;
    public RigidbodyFirstPersonController body;
    private bool onetimefeeder, onetimepacifier;
    void Start()
    {

    }

    public GameObject checkPointParent;
    /// <summary>
    /// Overwrites the player's pose every physics step while wash is true, so the controller cannot
    /// move the player until Tap clears the flag.
    /// </summary>
    void FixedUpdate()
    {
        if (wash)
        {
            player.transform.position = new Vector3(83.86759f, 2.558012f, 27.75f);
            player.transform.rotation = Quaternion.Euler(0, -114.720f, 0);
        }
    }

    private void Update()
    {

    }

    /// <summary>
    /// Invoked three seconds after a Pacifier contact; it swaps objects[6] for objects[7] and hides
    /// water1.
    /// </summary>
    public void pacifier()
    {
        player.GetComponent<PlayerController>().objects[6].SetActive(false);
        player.GetComponent<PlayerController>().objects[7].SetActive(true);
        player.GetComponent<PlayerController>().water1.SetActive(false);
    }
    /// <summary>
    /// Feeder counterpart of pacifier, swapping objects[0] for objects[1].
    /// </summary>
    public void feeder()
    {
        player.GetComponent<PlayerController>().objects[0].SetActive(false);
        player.GetComponent<PlayerController>().objects[1].SetActive(true);
        player.GetComponent<PlayerController>().water1.SetActive(false);
    }

    /// <summary>
    /// Ends the pinned pose and returns control after three seconds, one second before the splash
    /// and panel are hidden.
    /// </summary>
    IEnumerator Tap()
    {
        yield return new WaitForSeconds(3);
        wash = false;
        body.enabled = true;
    }
    private bool wash;
    /// <summary>
    /// Guards the pick-point and next() step so that repeated contacts within four seconds advance
    /// the task only once.
    /// </summary>
    bool oneTime;

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Feeder")
        {
            wash = true;
            player.GetComponent<Animator>().Play("Wash");
            WaterSplash.SetActive(true);
            if (!oneTime)
            {
                if (FindObjectOfType<PickPointScript>())
                {
                    Debug.LogError("call2");
                    FindObjectOfType<PickPointScript>().gameObject.SetActive(false);
                    if (FindObjectOfType<PlayerController>())
                    {
                        FindObjectOfType<PlayerController>().next();
                    }
                }

                oneTime = true;
                StartCoroutine(waitForNexttask());
            }
            checkPointParent = GameObject.Find("checkPointParent").gameObject;
            StartCoroutine(wait());
            player.GetComponent<PlayerController>().water1.SetActive(true);
            cookingWaitPanel.SetActive(true);
            foodMakeBar.SetActive(true);
            Invoke(nameof(HideCookingWait), 4);
            
            StartCoroutine(Tap());
            Invoke(nameof(feeder), 3f);
            body.enabled = false;
        }
        // Unlike Feeder, this path never sets wash, so the player is frozen by the disabled
        // controller but not pinned to the fixed pose.
        if (other.gameObject.tag == "Pacifier")
        {
            player.GetComponent<Animator>().Play("Wash");
            WaterSplash.SetActive(true);
            StartCoroutine(wait());
            player.GetComponent<PlayerController>().water1.SetActive(true);
            cookingWaitPanel.SetActive(true);
            foodMakeBar.SetActive(true);
            Invoke(nameof(HideCookingWait), 4);
            
            StartCoroutine(Tap());
            Invoke(nameof(pacifier), 3f);
            body.enabled = false;

            if (!oneTime)
            {
                if (FindObjectOfType<PickPointScript>())
                {
                    Debug.LogError("call3");
                    FindObjectOfType<PickPointScript>().gameObject.SetActive(false);
                    if (FindObjectOfType<PlayerController>())
                    {
                        FindObjectOfType<PlayerController>().next();
                    }
                }

                oneTime = true;
                StartCoroutine(waitForNexttask());
            }
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(4);
        WaterSplash.SetActive(false);
    }

    /// <summary>
    /// Clears oneTime four seconds after it is set, so a second contact at two seconds skips next()
    /// but one at five seconds calls it.
    /// </summary>
    IEnumerator waitForNexttask()
    {
        yield return new WaitForSeconds(4);
        oneTime = false;
    }

    void HideCookingWait()
    {
        cookingWaitPanel.SetActive(false);
        foodMakeBar.SetActive(false);
    }
}
