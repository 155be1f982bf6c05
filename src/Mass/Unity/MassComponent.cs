/*
 * Hosts the Mass SDK on a persistent object: StartUnity creates it and stores the game id, Start
 * initializes the API with that id, Update drives the API every frame and OnDestroy shuts it down.
 */
using UnityEngine;
using Mass.Interface;
using UnityEngine.SceneManagement;

namespace Mass.Unity
{
    [DisallowMultipleComponent]
    public class MassComponent : MonoBehaviour
    {
        private bool is_initialized = false;
        private string game_id_;

        #region AUTO_START_COUNT
        private const float AUTO_INIT = 20f;
        private const float COUNT_TIME = 30f;
        private float timeCounter = 0;
        private bool binit = false;
        private readonly string sceneName = "MassScene";
        private readonly string scenePath = "Mass/Resources/MassScene";
        private bool startCount = true;
        #endregion

        public void Awake()
        {
            // Keeps the object, and with it the SDK loop, alive across scene loads.
            DontDestroyOnLoad(gameObject);
        }

        public void Start()
        {
            MassAPI.Initialize(game_id_);
        }

        public static MassComponent StartUnity(string gid)
        {
            GameObject game_object = new GameObject("MassManager");
            var ref_comp = game_object.AddComponent<MassComponent>();
            // The id is set after AddComponent has run Awake but before Start, which reads it.
            ref_comp.game_id_ = gid;
            return ref_comp;
        }

        public void CloseMass()
        {
            Scene scene = SceneManager.GetSceneByName(sceneName);
            // Unloads the scene only when it is loaded; otherwise nothing happens.
            if (scene.isLoaded)
                SceneManager.UnloadSceneAsync(scene);
        }

        private void OnDestroy()
        {
            MassAPI.Shutdown();
        }

        private void Update()
        {
            MassAPI.Update();
        }
    }
}
