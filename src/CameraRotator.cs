/*
 * Turns the object each frame from ControlFreak2 look-axis input: yaw accumulates freely and pitch
 * is held near plus or minus 50 degrees.
 */
using UnityEngine;

public class CameraRotator : MonoBehaviour
{
    public float speedH = 2.0f;
    public float speedV = 2.0f;

    private float yaw = 0.0f;
    private float pitch = 0.0f;

    private void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        yaw += speedH * ControlFreak2.CF2Input.GetAxis("Mouse X");
        if (pitch <= 50 && pitch >= -50)
        { 
        pitch -= speedV * ControlFreak2.CF2Input.GetAxis("Mouse Y");
        }
        transform.eulerAngles = new Vector3(pitch, yaw, 0.0f);
        // Clamped after the rotation is set, so an overshoot such as 51 shows for one frame and
        // then resets to 49, letting input move the pitch again.
        if (pitch >= 50)
        {
            pitch = 49;
        }
        if(pitch <= -50)
        {
            pitch = -49;
        }
    }
}
