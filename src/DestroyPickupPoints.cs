using UnityEngine;

/// <summary>
/// Disables pickup points that a given level must not offer.
/// </summary>
public class DestroyPickupPoints : MonoBehaviour
{

    public GameObject[] pickPOints;
    public static DestroyPickupPoints instance;

    // Start is called before the first frame update
    void Start()
    {
        instance = this;
        // Level 19 needs at least seven entries in the array, level 18 at least one, or indexing
        // throws.
        if (PlayerPrefs.GetInt("Level") == 19) {
            instance.pickPOints[4].SetActive(false);
            instance.pickPOints[6].SetActive(false);
        }
        else if (PlayerPrefs.GetInt("Level") == 18) {
            pickPOints[0].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
