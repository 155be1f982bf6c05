/*
 * UI descriptor a Lua table can back through CSharpCallLua: name, path, and Int32 codes for the
 * UI, close and destroy types.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using XLua;

namespace MiroLin
{
    [CSharpCallLua]
    public interface IUIPathData
    {
        String name { get; set; }

        String path { get; set; }

        Int32 ui_type { get; set; }

        Int32 close_type { get; set; }

        Int32 destroy_type { get; set; }
    }
}
