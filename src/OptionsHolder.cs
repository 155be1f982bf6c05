using UnityEngine;

/// <summary>
/// The player's options; volumes and screen shake run from 0 to 100.
/// </summary>
public static class OptionsHolder
{
    //Kept under the PlayerPrefs keys that game_runtime's switches write; full volume where none is stored
    public static int SFXVolume
    {
        get { return PlayerPrefs.GetInt("SFX", 100); }
        set { PlayerPrefs.SetInt("SFX", value); }
    }

    public static int musicVolume
    {
        get { return PlayerPrefs.GetInt("Music", 100); }
        set { PlayerPrefs.SetInt("Music", value); }
    }

    public static int shake = 100;

    //The match options the host shares; the first is the map option
    private static byte[] sNetworkOptions = new byte[4];

    public static byte[] GetOptionsData()
    {
        return (byte[])sNetworkOptions.Clone();
    }

    public static void NetworkOptionsChanged(byte[] options)
    {
        sNetworkOptions = (byte[])options.Clone();
    }

    public static void NetworkMapChanged(byte mapOption)
    {
        sNetworkOptions[0] = mapOption;
    }
}
