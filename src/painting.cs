/*
 * When a brush-tagged collider enters, this swaps the renderer's shared material two seconds later
 * and calls UIManage.instance.Complete().
 */
using UnityEngine;

public class painting : MonoBehaviour
{
    public Material materal;
    Renderer rend;
    
    public bool finishhh = false;
    void Start()
    {
        rend = GetComponent<Renderer>();
        rend.enabled = true;
    }

	void Update()
	{
	}
	 void OnTriggerEnter(Collider other)
    {
        if (other.tag == "brush")
        {
            Debug.Log("change the color");
            // Each entry schedules its own call, so repeated entries call Complete() repeatedly.
            Invoke("changeColor", 2f);
        }
    }

    void changeColor()
    {

        rend.sharedMaterial = materal;
        UIManage.instance.Complete();
    }

  
}
