/*
 * Fetches the framework's object pool manager when it wakes and passes release requests on to it,
 * so ReleaseAllUnused works only after Awake has run.
 */
using GameFramework;
using GameFramework.ObjectPool;
using UnityEngine;

namespace GameRuntime
{
    [DisallowMultipleComponent]
    public class ObjectPoolComponent : GameComponent
    {
        private IObjectPoolManager object_pool_manager_ = null;

        void Awake()
        {
            object_pool_manager_ = GameModuleManager.GetModule<IObjectPoolManager>();
        }

        /// <summary>
        /// Releases the pooled objects that nothing uses.
        /// </summary>
        public void ReleaseAllUnused()
        {
            object_pool_manager_.ReleaseAllUnused();
        }
    }
}
