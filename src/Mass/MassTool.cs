/*
 * Loads a Texture2D from Unity Resources by path, logging and returning null when nothing loads;
 * the path is relative to a Resources folder and has no extension.
 */
using System;
using UnityEngine;

namespace Mass
{
    public class MassTool
    {
        public MassTool()
        {
        }
        public static Texture2D CreateTextureByPath(string imgPath)
        {
            Texture2D tex = Resources.Load<Texture2D>(imgPath);

            if (null == tex)
            {
                MassLogger.LogDebug(String.Format("Create texture failed,path[{0}]", imgPath));
            }
            return tex;
        }
    }
}
