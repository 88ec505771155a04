// Stand-in for the Standard Assets first-person controller: it walks its object by the Horizontal and
// Vertical axes, at twice the speed while BuffTime is above 0, and counts BuffTime down.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class RigidbodyFirstPersonController : MonoBehaviour
    {
        public class MovementSettings
        {
            public float ForwardSpeed = 8f;
            public float BuffTime;
        }

        public static RigidbodyFirstPersonController instance;
        public MovementSettings movementSettings = new MovementSettings();

        void Awake()
        {
            instance = this;
        }

        void Update()
        {
            float speed = movementSettings.ForwardSpeed * (movementSettings.BuffTime > 0 ? 2f : 1f);
            if (movementSettings.BuffTime > 0) movementSettings.BuffTime -= Time.deltaTime;
            Vector3 move = transform.forward * Input.GetAxis("Vertical") + transform.right * Input.GetAxis("Horizontal");
            transform.position = transform.position + move * (speed * Time.deltaTime);
        }
    
        public override string ToString() => $"RigidbodyFirstPersonController BuffTime={movementSettings.BuffTime:0.##}" + (enabled ? "" : " (disabled)");
    }
}
