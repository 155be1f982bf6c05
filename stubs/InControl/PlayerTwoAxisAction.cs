// Stand-in for InControl: a player's two-axis action (such as movement), bound to the direction of
// the active device.
namespace InControl
{
    public class PlayerTwoAxisAction
    {
        public float X
        {
            get { return InputManager.ActiveDevice.Direction.x; }
        }

        public float Y
        {
            get { return InputManager.ActiveDevice.Direction.y; }
        }
    }
}
