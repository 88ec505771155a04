/*
 * Deactivates obj every time this component becomes enabled.
 */
using UnityEngine;

public class ObjectFalseOnActive : MonoBehaviour
{
    public GameObject obj;

    private void OnEnable()
    {
        obj.SetActive(false);
    }
}
