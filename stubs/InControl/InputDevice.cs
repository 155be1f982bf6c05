// Stand-in for InControl: an input device. It keeps the state its controls last reported.
using UnityEngine;

namespace InControl
{
    public class InputDevice
    {
        /// <summary>The device used when none is attached; it reports nothing.</summary>
        public static readonly InputDevice Null = new InputDevice();

        public Vector2 Direction;

        public bool AnyButtonIsPressed;
    }
}
