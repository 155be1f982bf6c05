// Stand-in for InControl: the base of the managers that find devices of one kind.
namespace InControl
{
    public class InputDeviceManager
    {
    }
}
