using UnityEngine;

/// <summary>
/// A map object whose state the host sends to the clients, known by its starting place.
/// </summary>
public class MapInfoSyncableBase : MonoBehaviour
{
    private Vector2 mStartPos;
    private byte[] mData = new byte[0];

    private void Awake()
    {
        mStartPos = new Vector2(transform.position.y, transform.position.z);
    }

    public Vector2 GetStartPos()
    {
        return mStartPos;
    }

    public virtual byte[] GetData()
    {
        return mData;
    }

    public virtual void SetData(byte[] data)
    {
        mData = data;
    }
}
