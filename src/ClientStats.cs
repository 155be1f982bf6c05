/// <summary>
/// The statistics kept for a player slot of the online match.
/// </summary>
public class ClientStats
{
}
