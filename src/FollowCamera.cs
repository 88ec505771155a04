/*
 * Keeps the camera orbiting the object tagged "Player" at a fixed horizontal distance, easing its
 * yaw toward a target angle and its height toward the player's height plus an offset. Horizontal
 * swipes on the touch screen shift that target angle by 90 degrees, so each swipe turns the camera
 * a quarter turn around the player. Each LateUpdate re-finds the player, reads touches, then
 * places and aims the camera, so it acts after the player has moved that frame. The swipe arrays
 * are allocated in Start.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Follow")]

public class FollowCamera : MonoBehaviour
 {

    public Transform target; 
    public float distance = 10.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    // Swipe related

    private int maxTouchesCount = 2;
    /// <summary>
    /// These arrays are sized to maxTouchesCount, but only slot 0 is used, so one gesture is
    /// tracked at a time.
    /// </summary>
    private bool[] isSwipe;
    private bool[] Swipe;
    private float maxSwipeTime = 5f;
    /// <summary>
    /// Measured in screen pixels, because touch positions are; maxSwipeTime is in seconds.
    /// </summary>
    private float minSwipeDist = 100f;
    private float[] fingerStartTime;
    private Vector2[] fingerStartPos;
    /// <summary>
    /// Target yaw in degrees; it is never wrapped, so it can grow past 360, which LerpAngle handles
    /// by taking the shortest turn.
    /// </summary>
    public float MyValue;
    Touch myTouch;
    void OnEnable()
    {
        // There may be no player yet (camera switch); LateUpdate looks it up again each frame.
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        target = player != null ? player.transform : null;
    }

    void Start()
    {
        isSwipe = new bool[maxTouchesCount];
        Swipe = new bool[maxTouchesCount];
        fingerStartTime = new float[maxTouchesCount];
        fingerStartPos = new Vector2[maxTouchesCount];

    }


    void LateUpdate()
    {
        // in case of camera switch we have not got the player yet
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        target = player != null ? player.transform : null;
        // so hold until we get it
        if (!target)
            return;

        // input
        for (int i = 0; i < Input.touches.Length; i++)
        {
            switch (Input.touches[i].phase)
            {
                case TouchPhase.Began:
                    isSwipe[0] = true;
                    fingerStartTime[0] = Time.time;
                    fingerStartPos[0] = Input.touches[i].position;
                    // Remembers which finger began the gesture so Moved events from another finger
                    // cannot complete it; any new Began replaces the start.
                    myTouch.fingerId = Input.touches[i].fingerId;
                    break;

                case TouchPhase.Ended:
                    isSwipe[0] = false;
                    break;

                case TouchPhase.Moved:
                    float gestureTime = Time.time - fingerStartTime[0];
                    float gestureDist = (Input.touches[i].position - fingerStartPos[0]).magnitude;
                    // Example: start at (100,200), now at (250,230) after 0.4 s gives a distance
                    // of about 153, which is over 100, so the swipe counts.
                    if (isSwipe[0] && gestureTime < maxSwipeTime && gestureDist > minSwipeDist && myTouch.fingerId == Input.touches[i].fingerId)
                    {
                        Vector2 gestureDelta = Input.touches[i].position - fingerStartPos[0];
                        Vector2 dir = Vector2.zero;


                        // The larger axis decides the direction; for the delta (150,30), x wins
                        // and the swipe is treated as a right swipe.
                        if (Mathf.Abs(gestureDelta.x) > Mathf.Abs(gestureDelta.y))
                        {
                            dir = Vector2.right * Mathf.Sign(gestureDelta.x);

                        }

                        else
                        {
                            dir = Vector2.up * Mathf.Sign(gestureDelta.y);
                        }

                        if (dir.x != 0)
                        {
                            if (dir.x > 0)
                            {
                                MyValue += 90f; Swipe[0] = true;
                            }
                            else
                            {
                                MyValue -= 90f; Swipe[0] = true;
                            }
                        }

                        // Vertical swipes never change MyValue; an upward one sets Swipe[0] only
                        // when the saved "LevelNO" is at least 49.
                        if (dir.y != 0)
                        {
                            if (dir.y > 0)
                            {
                                if (PlayerPrefs.GetInt("LevelNO") >= 49)
                                {

                                    Swipe[0] = true;
                                }
                            }
                            else
                            {

                                Swipe[0] = true;
                            }
                        }

                        // One swipe turns once; the finger must lift and touch again for the next.
                        isSwipe[0] = false;
                    }
                    break;
            }

        }


        var wantedHeight = target.position.y + height;
        var currentRotationAngle = transform.eulerAngles.y;
        var currentHeight = transform.position.y;
        
        // With rotationDamping 3 and a 0.016 s frame, t is 0.048, so about 5% of the remaining
        // angle gap closes each frame.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, MyValue, rotationDamping * Time.deltaTime);
        
        
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        var currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // The camera steps back from the target by exactly distance along the rotated forward
        // vector, then its y is replaced by the eased height, so only the height lags.
        transform.position = target.position;
        transform.position -= currentRotation * Vector3.forward * distance;
        transform.position = new Vector3 (transform.position.x, currentHeight , transform.position.z);
        // Aims only after the final position is set, so the view stays centred on the target.
        transform.LookAt(target);
    }
}
