/// <summary>
/// Names a map to load.
/// </summary>
public class MapWrapper
{
}
