/*
 * Sets the attached Text to a fixed greeting when the object wakes.
 */
using UnityEngine;
using UnityEngine.UI;

public class WelcomeMessage : MonoBehaviour
{
    public Text welcomeText;
    void Awake()
    {
        welcomeText.text = "Here we Welcome";   
    }

    void Update()
    {
        
    }
}
