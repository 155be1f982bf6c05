/// <summary>
/// The player's options; volumes and screen shake run from 0 to 100.
/// </summary>
public static class OptionsHolder
{
    public static int SFXVolume = 100;

    public static int musicVolume = 100;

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
