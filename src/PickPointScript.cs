using UnityEngine;

/// <summary>
/// Marks a task's pick point; WaterTap and MilkDispanser hide the active one when its step is done.
/// </summary>
public class PickPointScript : MonoBehaviour
{
}
