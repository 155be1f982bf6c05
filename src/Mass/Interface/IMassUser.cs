/*
 * Empty interface with no members, so implementers supply nothing.
 */
namespace Mass.Interface
{
    public interface IMassUser
    {
    }
}
