/*
 * Callback run after a UI bundle loads; it receives the descriptor, the GameObject asset and two
 * caller params.
 */
using System;
using UnityEngine;

namespace MiroLin
{
    public delegate void LoadUIBundleFinish(IUIPathData uiData, GameObject asset, System.Object param1, System.Object param2);
}
