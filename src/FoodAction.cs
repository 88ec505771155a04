/*
 * Lets the player eat a food item through an on-screen hand button. A collider entering the
 * trigger shows the button. The button's handler, newButton, checks the saved level and this
 * object's tag, plays the player's pickup animation at six times speed, and schedules hunger and a
 * speed reset by name with Invoke. hunger hides the item and its pickup object, then has
 * GameManager raise and show the hunger slider. The button is hidden again on trigger exit and
 * after every press.
 */
using UnityEngine;

public class FoodAction : MonoBehaviour
{
    // Start is called before the first frame update
    public static FoodAction instance;
    /// <summary>
    /// Deactivated by hunger once the item is eaten.
    /// </summary>
    public GameObject food;
    /// <summary>
    /// Overwritten on trigger entry by the collider tagged Player.
    /// </summary>
    public GameObject player;
    /// <summary>
    /// Deactivated together with the food object by hunger.
    /// </summary>
    public GameObject pickup;

    /// <summary>
    /// The player's position and rotation, captured when a Player-tagged collider enters the
    /// trigger.
    /// </summary>
    private Vector3 p;
    private Quaternion r;

    /// <summary>
    /// UI button that calls newButton; hidden at Start and toggled by the trigger callbacks.
    /// </summary>
    public GameObject handButton;

    /// <summary>
    /// Each Start overwrites the static instance, so with several food items the one whose Start
    /// runs last is the one reachable through it.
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
    /// Called through Invoke by its string name 0.1 s after a press, so renaming it silently stops
    /// eating. The item and pickup object are hidden first, then GameManager updates hunger and the
    /// hunger slider is made visible.
    /// </summary>
    public void hunger() {

        food.SetActive(false);
        pickup.SetActive(false);
        GameManager.Myinstance.IncreaseHungerSlider();
        GameManager.Myinstance.wheneat();
        GameManager.Myinstance.hungerS.gameObject.SetActive(true);
        

    }
    
    /// <summary>
    /// Called by name 0.7 s after newButton raised the Animator speed to 6. It looks the Player up
    /// by tag again rather than using the player field.
    /// </summary>
    public void animationSpeed() {
          GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 1;
    }

    
    /// <summary>
    /// The button appears for any collider that enters, but the player reference and pose are
    /// recorded only for one tagged Player.
    /// </summary>
    void OnTriggerEnter(Collider other) 
    {
        
        handButton.SetActive(true);
        if (other.tag == "Player") {
            player = other.gameObject;
            p = player.transform.position;
            r = player.transform.rotation;
        }
                
    }
    /// <summary>
    /// Any collider leaving hides the button, so another object exiting can hide it while the
    /// player is still inside.
    /// </summary>
    void OnTriggerExit(Collider other) 
    {
        handButton.SetActive(false);
        
    }

    /// <summary>
    /// Each block repeats the same steps for one saved level: 3, 6, 7, 8, 11, 12, 14, 15, 16, 18,
    /// 19, 21, 22, 23 or 25. On any other level, or when this object is not tagged food, nothing is
    /// eaten and only the button is hidden.
    /// </summary>
    public void newButton() {

        if(PlayerPrefs.GetInt("Level")==3) {
            if(gameObject.tag=="food") {
                // Example on level 3: the pickup trigger plays at speed 6, hunger runs at 0.1 s
                // while the clip is still fast, and speed returns to 1 at 0.7 s.
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }

        if(PlayerPrefs.GetInt("Level")==6) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        
        if(PlayerPrefs.GetInt("Level")==7) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        
        
        if(PlayerPrefs.GetInt("Level")==8) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==11) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==12) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==14) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==15) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==16) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==18) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==19) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==21) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==22) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==23) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        if(PlayerPrefs.GetInt("Level")==25) {
            if(gameObject.tag=="food") {
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().speed = 6;
                GameObject.FindGameObjectWithTag ("Player").GetComponent<Animator>().SetTrigger("pickup");
                Invoke("animationSpeed", 0.7f);
                Invoke("hunger", 0.1f);
            }
        }
        
        // Runs on every press, whether or not a level block matched.
        handButton.SetActive(false);
    }
}
