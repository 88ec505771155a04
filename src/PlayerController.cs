using UnityEngine;

/// <summary>
/// On the Player: the items the mother holds, and the report of a finished task step.
/// </summary>
public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Held items by slot; WaterTap, MilkDispanser and level4 switch slots 0 to 21.
    /// </summary>
    public GameObject[] objects;
    public GameObject water1;
    public GameObject daiper;

    /// <summary>
    /// Reports one finished task step: footIndicator's stages wait on each change of this flag.
    /// </summary>
    public void next()
    {
        footIndicator.FootOutBool = !footIndicator.FootOutBool;
    }
}
