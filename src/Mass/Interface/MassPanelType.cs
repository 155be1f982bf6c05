/*
 * Panels the Mass manager can open; only the main one exists.
 */
namespace Mass.Interface
{
    public enum MassPanelType
    {
        MassPanelTypeMain,
    }
}
