using UnityEngine;

public class ADGGType : MonoBehaviour
{
    private void Awake()
    {

    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnEnable()
    {
        // Delayed by a short time rather than run at once, so ADManager._instance is expected to
        // be set by then; ggtype 0 hides this object.
        Invoke("iv", 0.01f);
    }
    void iv()
    {
        if (ADManager._instance.ggtype == 0)
        {
            gameObject.SetActive(false);
        }
    }
}
