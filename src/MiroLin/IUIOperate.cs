/*
 * Opens or closes the UI that a UIPathData describes, and returns a bool result.
 */
namespace MiroLin
{
    public interface IUIOperate
    {
        bool Open(UIPathData data);

        bool Close(UIPathData data);
    }
}
