/*
 * Three connection states of a Mass client, numbered 0, 1 and 2.
 */
namespace Mass.Core
{
    public enum MassClientState
    {
        Initialize,
        Connecting,
        IoReady,
    }
}
