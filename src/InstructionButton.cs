using UnityEngine;

public class InstructionButton : MonoBehaviour
{
    /// <summary>
    /// The Inspector sets these; the shown methods do not use them.
    /// </summary>
    public InstructionTextPanel instance;
    public string cubetext;
    public GameObject InstructionPanel;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void ShowInstructionNumber()
    {
    }

    /// <summary>
    /// Resumes time only; hiding the panel is left to the caller.
    /// </summary>
    public void OFFPanel()
    {
        Time.timeScale = 1f;
    }
}
