using UnityEngine;

/// <summary>
/// A small positive number in tenths, in one byte, as the network sends it.
/// </summary>
public struct ByteFloat
{
    public byte Value;

    public ByteFloat(float f)
    {
        Value = (byte)Mathf.Clamp((int)(f * 10f), 0, byte.MaxValue);
    }
}
