// Stand-in for the Unity engine: facts about the device.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum OperatingSystemFamily
    {
        Other = 0,
        MacOSX = 1,
        Windows = 2,
        Linux = 3,
    }

    public static class SystemInfo
    {
        /// <summary>A stable id: a SHA-1 of the machine name, in hex.</summary>
        public static string deviceUniqueIdentifier
        {
            get
            {
                byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName));
                return Convert.ToHexString(hash).ToLowerInvariant();
            }
        }

        /// <summary>The stand-in device's model.</summary>
        public static string deviceModel
        {
            get { return "StandIn Device"; }
        }

        /// <summary>The stand-in Android device's system, as Unity names it.</summary>
        public static string operatingSystem
        {
            get { return "Android OS 9 / API-28"; }
        }

        /// <summary>Other, as on every mobile device.</summary>
        public static OperatingSystemFamily operatingSystemFamily
        {
            get { return OperatingSystemFamily.Other; }
        }
    }
}
