// Stand-in for InControl: a player's named action, bound to device controls.
namespace InControl
{
    public class PlayerAction
    {
    }
}
