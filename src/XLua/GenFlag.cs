/*
 * Option values for xLua attributes: No, and GCOptimize, which is marked obsolete.
 */
using System;
using UnityEngine;

namespace XLua
{
    //这个是用于生成代码时指定不生成了
    public enum GenFlag
    {
        No,
        [System.Obsolete("use GCOptimizeAttribute instead")]
        GCOptimize,
    }
}
