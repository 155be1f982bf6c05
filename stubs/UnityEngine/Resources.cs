// Stand-in for the Unity engine: the assets built from the game's Resources folders, which the
// build puts in Resources beside the program. Textures are PNG files; only their size is read.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(EngineLoop.DataPath, "Resources", path + ".png");
            if (!typeof(T).IsAssignableFrom(typeof(Texture2D)) || !File.Exists(file))
            {
                return null;
            }
            byte[] png = File.ReadAllBytes(file);
            // The PNG header chunk holds the width and height, big-endian, at bytes 16 and 20.
            Texture2D texture = new Texture2D(ReadInt(png, 16), ReadInt(png, 20));
            texture.name = Path.GetFileName(path);
            return texture as T;
        }

        private static int ReadInt(byte[] bytes, int offset)
        {
            return bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3];
        }
    }
}
