/// <summary>
/// The player's options; volumes and screen shake run from 0 to 100.
/// </summary>
public static class OptionsHolder
{
    public static int SFXVolume = 100;

    public static int musicVolume = 100;

    public static int shake = 100;
}
