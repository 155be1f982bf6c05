/// <summary>
/// A custom map in the cycle of maps played; local ones have no workshop id.
/// </summary>
public class CustomMap
{
    public ulong MapID;

    public bool IsLocal;
}
