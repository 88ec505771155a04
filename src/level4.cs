/*
 * Serves as a pickup trigger in level 4. When an object tagged Player enters while the saved level
 * is 4 and this object is tagged level4, it plays the player's pickup animation, hides diaper1 and
 * shows the diaper held by the player's PlayerController. animationTime sets the animator back to
 * normal speed.
 */
using UnityEngine;

public class level4 : MonoBehaviour
{
    public GameObject player;
    private Vector3 p;
    private Quaternion r;

    public GameObject diaper1;

    void Start()
    {

    }
    public void animationTime()
    {
        GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().speed = 1f;
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            player = other.gameObject;
            p = player.transform.position;
            r = player.transform.rotation;
            int level = PlayerPrefs.GetInt("Level");
            if (level == 4)
            {
                Debug.Log("hi");

                if (gameObject.CompareTag("level4"))
                {

                    Debug.Log("hi here");
                    GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetTrigger("pickup");
                    diaper1.SetActive(false);
                    player.GetComponent<PlayerController>().daiper.SetActive(true);

                }
            }

        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
