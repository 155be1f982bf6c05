using GameFramework;
using UnityEngine;

namespace GameRuntime
{
    /// <summary>
    /// Ticks the framework modules each frame and shuts them down with the game.
    /// </summary>
    [DisallowMultipleComponent]
    public class BaseComponent : GameComponent
    {
        [SerializeField]
        private bool editor_resource_mode_ = false;

        public bool EditorResourceMode
        {
            get { return editor_resource_mode_; }
            set { editor_resource_mode_ = value; }
        }

        void Update()
        {
            GameModuleManager.Update(Time.deltaTime, Time.unscaledDeltaTime);
        }

        void OnDestroy()
        {
            GameModuleManager.Shutdown();
        }
    }
}
