/*
 * Lazily built singleton holding one material per player slot colour. The first read of Instance
 * creates four Sprites/Default materials, red, blue, green and yellow in slot order, so index 0 is
 * red; every later read returns that same object.
 */
using UnityEngine;

/// <summary>
/// The assets of the online match: the colour of each player slot.
/// </summary>
public class MultiplayerManagerAssets
{
    private static MultiplayerManagerAssets sInstance;

    public Material[] Colors { get; private set; }

    public static MultiplayerManagerAssets Instance
    {
        get
        {
            if (sInstance == null)
            {
                var shader = Shader.Find("Sprites/Default");
                var colors = new[] { Color.red, Color.blue, Color.green, Color.yellow };
                sInstance = new MultiplayerManagerAssets { Colors = new Material[colors.Length] };
                for (var i = 0; i < colors.Length; i++)
                    sInstance.Colors[i] = new Material(shader) { color = colors[i] };
            }

            return sInstance;
        }
    }
}
