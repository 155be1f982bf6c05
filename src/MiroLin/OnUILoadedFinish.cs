/*
 * Callback that receives the loaded UI GameObject and one caller-supplied param.
 */
using System;
using UnityEngine;

namespace MiroLin
{
    public delegate void OnUILoadedFinish(GameObject go, System.Object param);
}
