/// <summary>
/// The names of the analytics events the game sends.
/// </summary>
public static class AnalyticsEvents
{
    public const string NEVER_GOT_TO_PLAY_ONLINE = "never_got_to_play_online";
    public const string CONNECTION_SUCCESSFUL_EVENT = "connection_successful";
}
