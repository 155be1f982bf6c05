/// <summary>
/// Names a map to load.
/// </summary>
public class MapWrapper
{
    //A MapType
    public byte MapType;

    public int mapId;

    public string path = string.Empty;

    public string mapName = string.Empty;
}
