/*
 * Lets the player drink a coffee item through an on-screen hand button. The button appears when a
 * Player-tagged collider enters the trigger. newButton then checks the saved level and the coffee
 * tag, speeds up the player's pickup animation, and schedules coffee2 and a speed reset by name.
 * coffee2 hides the item and has GameManager raise and show the coffee slider.
 */
using UnityEngine;

public class coffee : MonoBehaviour
{
    // Start is called before the first frame update
    public static coffee instance;
    /// <summary>
    /// Deactivated by coffee2 once drunk.
    /// </summary>
    public GameObject coffee1;
    public GameObject player;
    /// <summary>
    /// Hidden together with the coffee object by coffee2.
    /// </summary>
    public GameObject pickup;

    private Vector3 p;
    private Quaternion r;

    /// <summary>
    /// UI button that calls newButton; hidden at Start and toggled by the trigger callbacks.
    /// </summary>
    public GameObject handButton;

    /// <summary>
    /// Each Start overwrites the static instance, so with several coffee items the last one started
    /// is the one it points to.
    /// </summary>
    void Start()
    {
        instance = this;

        handButton.SetActive(false);
        
        

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Invoked by its string name with zero delay from newButton, so renaming it breaks the pickup
    /// silently. The item and its pickup object are hidden, then GameManager's IncreasecoffeeSlider
    /// and whencoffee run, then the coffee slider is shown.
    /// </summary>
    public void coffee2() {

        coffee1.SetActive(false);
        pickup.SetActive(false);
        GameManager.Myinstance.IncreasecoffeeSlider();
        GameManager.Myinstance.whencoffee();
        GameManager.Myinstance.coffeeS.gameObject.SetActive(true);

    }
    /// <summary>
    /// Resets the Player-tagged object's Animator speed to 1, 0.7 s after a press raised it to 6.
    /// </summary>
    public void animationSpeed() {
          GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 1;
    }

    
    /// <summary>
    /// The button appears only for a Player-tagged collider, whose reference, position and rotation
    /// are recorded at the same time.
    /// </summary>
    void OnTriggerEnter(Collider other) 
    {
        
        
        if (other.tag == "Player") {
            handButton.SetActive(true);
            player = other.gameObject;
            p = player.transform.position;
            r = player.transform.rotation;
        }
        
    }
    /// <summary>
    /// Hides the button when any collider leaves, including ones not tagged Player.
    /// </summary>
    void OnTriggerExit(Collider other) 
    {
        handButton.SetActive(false);
    }

    /// <summary>
    /// Drinking is allowed only on levels 9, 13, 14, 15, 16, 17, 18, 20, 23 and 25. The blocks are
    /// identical apart from the level. On other levels, or without the coffee tag, the press only
    /// hides the button.
    /// </summary>
    public void newButton() {
        if(PlayerPrefs.GetInt("Level")==9) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                // Example on level 9: coffee2 is scheduled with zero delay while the speed is 6,
                // and the speed drops back to 1 at 0.7 s.
                Invoke("coffee2", 0f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==13) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("coffee2", 0f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==14) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("coffee2", 0f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==15) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("coffee2", 0f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==16) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("coffee2", 0f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==17) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("coffee2", 0f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==18) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("coffee2", 0f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==20) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("coffee2", 0f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==23) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("coffee2", 0f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==25) {
            if(gameObject.tag=="coffee") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("coffee2", 0f);
            }
        }
        // Runs on every press, whether or not a level block matched.
        handButton.SetActive(false);
    }
}
