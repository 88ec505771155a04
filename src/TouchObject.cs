using UnityEngine;

/// <summary>
/// Touch input for play; UIManage switches it off while a panel or pause is up.
/// </summary>
public class TouchObject : MonoBehaviour
{
}
