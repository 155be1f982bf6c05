/*
 * Static-data row pairing a name with an icon string.
 */
using System;
namespace Mass.StaticData.Icon
{
    public struct IconItem
    {
        public String name;
        public string icon;
    }
}
