using UnityEngine;

public class EnvScript : MonoBehaviour
{

    public GameObject env;
    public GameObject Player;
    public GameObject obj1;

    // Start is called before the first frame update
    void Start()
    {
        // Forces these objects active on load; Player and obj1 are optional.
        env.SetActive(true);
        if(Player!=null) {
            Player.SetActive(true);
        }
        if(obj1!=null) {
            obj1.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
