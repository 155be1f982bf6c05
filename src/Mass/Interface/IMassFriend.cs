/*
 * Empty interface; the shown code declares no members for it.
 */
namespace Mass.Interface
{
    public interface IMassFriend
    {
    }
}
