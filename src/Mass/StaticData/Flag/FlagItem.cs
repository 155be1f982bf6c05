/*
 * Static-data row pairing a flag with its continent, icon and Int32 weight.
 */
using System;

namespace Mass.StaticData.Flag
{
    public struct FlagItem
    {
        public String flag;
        public String continent;
        public String icon;
        public Int32 weight;
    }   
}
