using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DialogText : MonoBehaviour
{

    public static DialogText instance;
    public string[] sentences;
    private int index;
    public Text text;
    int counter;

    public float typingSpeed;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
    

    /// <summary>
    /// Appends one character per typingSpeed seconds; the text is not cleared here, so callers
    /// clear it first.
    /// </summary>
    public IEnumerator Type()
    {
        foreach (char letter in sentences[index].ToCharArray())
        {
            text.text += letter;
            yield return new WaitForSeconds(typingSpeed);
        }
    }

    /// <summary>
    /// Advances before typing, so the first sentence is never typed by this method. A sentence
    /// still being typed is stopped first, so its letters don't run into the next one.
    /// </summary>
    public void NextSentence() {
        StopAllCoroutines();
        if (index <sentences.Length - 1)
        {
            index++;
            text.text  = "";
            StartCoroutine(Type());
        }
        else
        {
            // After the last sentence, further calls just clear the text.
            text.text = "";
        }
        
        
    }
}
