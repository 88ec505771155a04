using UnityEngine;

public class DoorOpen : MonoBehaviour
{
    // Start is called before the first frame update
    private Animator animator;
    void Start()
    {
        animator = GetComponent<Animator>();
        
    }

    /// <summary>
    /// Open and close are triggers, so the Animator controller decides how quickly repeated entries
    /// are handled.
    /// </summary>
    void OnTriggerEnter(Collider other) 
    {
        
        
        if (other.tag == "Player") {
            animator.SetTrigger("open");
        }
        
    }

    void OnTriggerExit(Collider other) 
    {
        
        if (other.tag == "Player") {
            animator.SetTrigger("close");
        }
        
    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
