/*
 * Swings door when a Player-tagged collider enters or leaves this trigger: iTween turns its local
 * y to -90 on entry and to 180 on exit, each after 0.4 s and over 1 s.
 */
using UnityEngine;

public class OpenD : MonoBehaviour
{
    public GameObject door;
    bool triggerBool;
    bool triggerExitBool;

    public bool[] doors;

    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            iTween.RotateTo(door.gameObject, iTween.Hash("y", -90, "easeType", "linear", "loopType", "none", "islocal", true, "delay", 0.4, "time", 1f));

        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            iTween.RotateTo(door.gameObject, iTween.Hash("y", 180, "easeType", "linear", "loopType", "none", "islocal", true, "delay", 0.4, "time", 1f));
        }
    }
   
}
