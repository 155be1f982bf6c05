// Stand-in for the Unity engine: the application's paths, platform facts and quit; the paths come
// from EngineLoop, which the host sets.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17,
    }

    public enum SystemLanguage
    {
        Afrikaans = 0,
        Arabic = 1,
        Basque = 2,
        Belarusian = 3,
        Bulgarian = 4,
        Catalan = 5,
        Chinese = 6,
        Czech = 7,
        Danish = 8,
        Dutch = 9,
        English = 10,
        Estonian = 11,
        Faroese = 12,
        Finnish = 13,
        French = 14,
        German = 15,
        Greek = 16,
        Hebrew = 17,
        Hungarian = 18,
        Icelandic = 19,
        Indonesian = 20,
        Italian = 21,
        Japanese = 22,
        Korean = 23,
        Latvian = 24,
        Lithuanian = 25,
        Norwegian = 26,
        Polish = 27,
        Portuguese = 28,
        Romanian = 29,
        Russian = 30,
        SerboCroatian = 31,
        Slovak = 32,
        Slovenian = 33,
        Spanish = 34,
        Swedish = 35,
        Thai = 36,
        Turkish = 37,
        Ukrainian = 38,
        Vietnamese = 39,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Unknown = 42,
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2,
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        public static string dataPath
        {
            get { return EngineLoop.DataPath; }
        }

        public static string streamingAssetsPath
        {
            get { return EngineLoop.StreamingAssetsPath; }
        }

        /// <summary>Exists once read, as on a device.</summary>
        public static string persistentDataPath
        {
            get
            {
                Directory.CreateDirectory(EngineLoop.PersistentDataPath);
                return EngineLoop.PersistentDataPath;
            }
        }

        /// <summary>False: this is a player; a test may play the editor.</summary>
        public static bool isEditor { get; internal set; }

        /// <summary>
        /// Always true here, even outside play mode, unlike Unity, where it is false in the editor
        /// until play mode starts.
        /// </summary>
        public static bool isPlaying
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed at Android whatever the host runs on, unlike Unity, which reports the platform
        /// actually running.
        /// </summary>
        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static string identifier
        {
            get { return "com.DefaultCompany.Game"; }
        }

        public static string version
        {
            get { return "1.0"; }
        }

        /// <summary>
        /// Fixed at English, unlike Unity, which reports the language of the device's operating
        /// system.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get { return SystemLanguage.English; }
        }

        /// <summary>The device is on a local network; a test may take it off or onto carrier data.</summary>
        public static NetworkReachability internetReachability { get; internal set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>The frame rate EngineLoop.Run paces to; -1 (the default) means 60.</summary>
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Sends OnApplicationQuit to the live behaviours and ends EngineLoop.Run.</summary>
        public static void Quit()
        {
            EngineLoop.RequestQuit();
        }

        internal static void RaiseLogMessage(string condition, string stackTrace, LogType type)
        {
            LogCallback handler = logMessageReceived;
            if (handler == null)
            {
                return;
            }
            try
            {
                handler(condition, stackTrace, type);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("logMessageReceived handler failed: " + e);
            }
        }
    }
}
