/*
 * Plays a timed milk-dispensing sequence when an object tagged CleanFedder enters this trigger.
 * OnTriggerEnter starts everything at once with Invoke calls and a coroutine: it disables the
 * player's movement controller and shows a waiting panel and particles. Over the next few seconds,
 * PlayerController objects are swapped, the task is advanced with next(), and movement returns.
 * Nothing in this class resets onetime after the sequence starts. oneTime and secondTime, which
 * differ from it only in case, guard the task advance for a short window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

public class MilkDispanser : MonoBehaviour
{
    public static MilkDispanser instance;

     public RigidbodyFirstPersonController body;
    public bool onetime = false;
    public GameObject player;

    public GameObject milk;

    public GameObject cookingWaitPanel;
    public GameObject foodMakeBar;

    public GameObject placedObject;
    public GameObject milkparticles;

    public GameObject openfeder;
    void Start()
    {
        instance = this;
    }

    public void openfeeder()
    {
       
        print ("Feerder Dissapear!!!");
        player.GetComponent<PlayerController>().objects[21].SetActive(false);
    }
    public void milkparticless()
    {
        milkparticles.SetActive(false);
    }
    public void feed()
    {
        player.GetComponent<PlayerController>().objects[16].SetActive(true);
        player.GetComponent<PlayerController>().objects[2].SetActive(false);
        Invoke("feed1", 1f);
    }
    public void feed1()
    {

        GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().speed = 6f;
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetTrigger("pickup");
        Invoke("animationTime", 0.6f);
        player.GetComponent<PlayerController>().objects[16].SetActive(false);
        player.GetComponent<PlayerController>().objects[2].SetActive(false);
        player.GetComponent<PlayerController>().objects[1].SetActive(true);
    }
    public void animationTime()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().speed = 0.1f;


    }

  /// <summary>
  /// Three seconds after the trigger, this advances the task once; body is re-enabled even when
  /// oneTime has already blocked the advance.
  /// </summary>
  IEnumerator Dipanser()
    {
        yield return new WaitForSeconds(3);
        if (!oneTime)
        {
            Debug.LogError("call1;");

            FindObjectOfType<PickPointScript>().gameObject.SetActive(false);
            FindObjectOfType<PlayerController>().next();
            oneTime = true;
            StartCoroutine(waitForNextTask());
        }
        body.enabled = true;
    }
    public bool oneTime,secondTime;
    IEnumerator waitForNextTask()
    {
        yield return new WaitForSeconds(4);
        oneTime = false;
        secondTime = false;
    }
    /// <summary>
    /// Timeline from entry: animation slowed at 0.7 s, task advanced and movement back at 3 s,
    /// particles off at 3.5 s, feeder hidden and feed() at 4 s, panel hidden at 4.5 s, feed1() at 5
    /// s, flags cleared at 7 s. Invoke finds methods by name, so renaming any of them breaks the
    /// sequence without a compile error.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!onetime&&other.gameObject.tag=="CleanFedder"&& !secondTime)
        {
            openfeder.SetActive(true);
            milkparticles.SetActive(true);
            GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().speed = 6f;
            GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetTrigger("pickup");
            Invoke("animationTime", 0.7f);
            cookingWaitPanel.SetActive(true);

            foodMakeBar.SetActive(true);

            Invoke("HideCookingWait", 4.5f);

            player.GetComponent <PlayerController>().objects[1].SetActive(false);

            Invoke("milkparticless", 3.5f);
            
            Invoke("openfeeder", 4f);
            Invoke("feed", 4f);
            StartCoroutine(Dipanser());

            body.enabled = false;
            onetime = true;
        }
    }
   
    void HideCookingWait()
    {
        cookingWaitPanel.SetActive(false);

        foodMakeBar.SetActive(false);
    }
}
