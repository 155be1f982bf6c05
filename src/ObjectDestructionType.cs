/// <summary>
/// Where a destructible piece is registered: by its place in the map, or by its runtime index.
/// </summary>
public enum ObjectDestructionType : byte
{
    Terrain,
    Runtime
}
