/*
 * Steps through a sequence of checkpoints as this object enters trigger colliders. A "checkPoint"
 * hides itself, shows a message for two seconds and activates the next child of checkPointParent;
 * a "finalPoint" shows a closing message and schedules gameComp.
 */
using UnityEngine;
using UnityEngine.UI;

public class checkPointScript : MonoBehaviour
{
    public GameObject checkPointParent;
    int counter;
    public GameObject GraphicPrefab_MiniMap;
    public GameObject infoImage;
    public Text  infoText;

    // Start is called before the first frame update
    void Start()
    {
        print("Start Counter: " + counter);

        // Replaces any Inspector value with the scene object named checkPointParent.
        checkPointParent = GameObject.Find("checkPointParent").gameObject;
    }

    private void OnTriggerEnter(Collider col)
    {
        print("Out Counter: " + counter);
        if (col.gameObject.CompareTag("checkPoint"))
        {
            col.gameObject.SetActive(false);
            counter += 1;
            infoImage.SetActive(true);
            infoText.text = "去下一个任务点";
            print("In Counter: " + counter);
            print("Destroyed");
            // counter is incremented first, so the first checkpoint reached activates child 1, the
            // second activates child 2, and so on.
            checkPointParent.transform.GetChild(counter).gameObject.SetActive(true);

            Invoke("infoOff", 2);
        }
        if (col.gameObject.CompareTag("finalPoint"))
        {
            col.gameObject.SetActive(false);
            infoImage.SetActive(true);
            infoText.text = "很好，你做到了。";
            Invoke("infoOff", 2);
            Invoke("gameComp", 4);
            print("In Counter: " + counter);
        }
    }

    void infoOff()
    {
        infoImage.SetActive(false);
    }

    void gameComp()
    {
    }
}
