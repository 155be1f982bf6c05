using UnityEngine;

/// <summary>
/// The y and z of a vector in hundredths, as the network sends them.
/// </summary>
public struct ShortVector2
{
    public short X;
    public short Y;

    public ShortVector2(Vector3 v)
    {
        X = (short)Mathf.Clamp((int)(v.y * 100f), short.MinValue, short.MaxValue);
        Y = (short)Mathf.Clamp((int)(v.z * 100f), short.MinValue, short.MaxValue);
    }
}
