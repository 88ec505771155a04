using UnityEngine;

/// <summary>
/// Scrolls the main texture horizontally to fake moving material.
/// </summary>
public class Dispanser : MonoBehaviour
{
    public Renderer rend;
    float scrollSpeed = 0.5f;
    // Start is called before the first frame update
    void Start()
    {
        rend = GetComponent<Renderer>();
        
    }

    // Update is called once per frame
    void Update()
    {
        // Offset grows without bound; at 0.5 per second it reaches 30 after a minute, which wraps
        // for repeating textures.
        float offset = Time.time * scrollSpeed;
        rend.material.SetTextureOffset ("_MainTex", new Vector2(offset, 0));
        
    }
}
