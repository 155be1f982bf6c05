using GameFramework;
using UnityEngine;

namespace GameRuntime
{
    [DisallowMultipleComponent]
    public class ObjectPoolComponent : GameComponent
    {
    }
}
