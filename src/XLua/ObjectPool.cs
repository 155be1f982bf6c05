/*
 * RawObject exposes a wrapped Target; OptimizeFlag has the flags Default 0 and PackAsTable 1.
 */
using System;

namespace XLua
{
    public interface RawObject
    {
        object Target { get; }
    }

    [System.FlagsAttribute]
    public enum OptimizeFlag
    {
        Default = 0,
        PackAsTable = 1,
    }

}
