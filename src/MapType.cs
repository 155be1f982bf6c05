/// <summary>
/// Where a map comes from: the game's own maps, a custom level on this machine, or a workshop map.
/// </summary>
public enum MapType : byte
{
    Landfall = 0,
    CustomLocal = 1,
    CustomOnline = 2
}
