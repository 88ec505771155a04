using UnityEngine;

public class FinishPointScript : MonoBehaviour
{
    public GameManager gamemanager;
    public UIManage uiManage;
    public bool canFinish;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        
    }


    void OnTriggerEnter(Collider other) 
    {
        // Completes only when canFinish has been set; the point then disables itself so it cannot
        // complete twice.
        if(canFinish && other.tag == "Player") { 
            uiManage.Complete();
            
            gameObject.SetActive(false);
        }
    }

    

}
