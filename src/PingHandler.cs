/// <summary>
/// Keeps the multiplayer manager whose clients' pings are measured.
/// </summary>
public static class PingHandler
{
    public static MultiplayerManager Manager { get; private set; }

    public static void Init(MultiplayerManager manager)
    {
        Manager = manager;
    }
}
