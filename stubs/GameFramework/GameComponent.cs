// Stand-in for the game framework library: the base of the framework's Unity components.
using UnityEngine;

namespace GameFramework
{
    public abstract class GameComponent : MonoBehaviour
    {
    }
}
