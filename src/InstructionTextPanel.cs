using UnityEngine;

/// <summary>
/// The instruction text panel that InstructionButton refers to.
/// </summary>
public class InstructionTextPanel : MonoBehaviour
{
}
