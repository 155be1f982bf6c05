/*
 * An empty framework component; GameEntry registers it and exposes it as Download.
 */
using GameFramework;
using UnityEngine;

namespace GameRuntime
{
    [DisallowMultipleComponent]
    public class DownloadComponent : GameComponent
    {
    }
}
