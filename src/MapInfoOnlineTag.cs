using UnityEngine;

/// <summary>
/// Marks the map object that takes the map info the host sends.
/// </summary>
public class MapInfoOnlineTag : MonoBehaviour
{
    public byte[] mapInfo;

    private void RecieveMapInfo(byte[] data)
    {
        mapInfo = data;
    }
}
