// Stand-in for InControl: an on-screen stick. It makes its ring's renderer at Start and attaches a
// touch device, whose direction is the stick's Value (-1 to 1 on each axis, where the touch holds
// the knob).
using UnityEngine;

namespace InControl
{
    public class TouchStickControl : MonoBehaviour
    {
        public TouchSprite ring = new TouchSprite();

        public Vector2 Value;

        private InputDevice device_;

        void Start()
        {
            GameObject go = new GameObject("Ring");
            go.transform.SetParent(transform, false);
            ring.spriteRenderer = go.AddComponent<SpriteRenderer>();
            device_ = new InputDevice();
            InputManager.AttachDevice(device_);
        }

        void Update()
        {
            device_.Direction = Value;
        }
    }
}
