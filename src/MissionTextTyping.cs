/*
 * Types story[Level] into this object's Text one character at a time, starting from Awake, and
 * restarts the type sound on each character.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class MissionTextTyping : MonoBehaviour
{
    public Text txt;
    public string[] story;

    public AudioClip typeSound;
    public AudioSource Typesoundsource;

    void Awake()
    {
        txt = GetComponent<Text>();
        txt.text = "";

        StartCoroutine("PlayText");
    }

    IEnumerator PlayText()
    {

        string str = story[PlayerPrefs.GetInt("Level")];

        for (int i = 0; i < str.Length; i += 1)
        {
            txt.text += str[i];

            if (typeSound)
            {
                Typesoundsource.clip = typeSound;
            }
            Typesoundsource.Play();
            // Each character waits one frame and then 0.125 s, so the pace varies slightly with
            // frame rate.
            yield return 0;
            yield return new WaitForSeconds(0.125f);
        }
    }
}
