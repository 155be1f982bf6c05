/*
 * Callback that receives the bundle name, the loaded Unity objects and one caller param.
 */
using UnityEngine;
using System;

namespace MiroLin
{
    public delegate void OnLoadBundleComplete(String name, UnityEngine.Object[] assets, System.Object param);
}
