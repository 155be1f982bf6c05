/*
 * Sets up one shared XLua environment, loads a Lua patch bundle, runs that patch's entry script,
 * and then drives per-frame updates once the game has started. Start creates the environment
 * first. Outside editor resource mode, a coroutine looks for the patch bundle file and its text
 * info file, first in read-write storage and then in read-only storage. It parses the info,
 * registers it with the resource component and loads the bundle. In editor resource mode the
 * bundle is loaded directly. When loading succeeds the patch entry module is required, and after
 * StartGame each frame ticks networking, the Lua "ModuleManager" table and the event proxy.
 */
using GameFramework;
using GameFramework.Resource;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using XLua;

namespace GameRuntime
{
    [DisallowMultipleComponent]
    public class LuaComponent : GameFramework.GameComponent
    {
        /// <summary>
        /// Prefixes that CustomLoader tries in order when building the asset path of a required Lua
        /// file.
        /// </summary>
        [SerializeField]
        private string[] lua_search_path_ = null;

        [SerializeField]
        private string[] editor_lua_search_path_ = null;

        /// <summary>
        /// Static, so every instance shares one environment; InitLuaEnv creates it only while it is
        /// still null, and GetLuaEnv hands it out.
        /// </summary>
        static private LuaEnv lua_env_ = null;
        /// <summary>
        /// Set only by StartGame; until then Update does nothing.
        /// </summary>
        bool has_game_started_ = false;

        /// <summary>
        /// Not read here except through GetLuaBundleName.
        /// </summary>
        string lua_bundle_name_ = "game/lua/lua";
        /// <summary>
        /// Used both to build the storage paths that are probed and as the key for AddResourceInfo,
        /// LoadResource and RemoveResourceInfo, so all of these must agree on it.
        /// </summary>
        string lua_patch_bundle_name_ = "game/lua/patch";

        /// <summary>
        /// Module name passed to require once the patch bundle has loaded.
        /// </summary>
        string lua_patch_enter_file_name_ = "patch/patch_main";
        /// <summary>
        /// Relative path of the info file, combined with either the read-write or the read-only
        /// root.
        /// </summary>
        string lua_patch_bundle_info_file_name_ = "game/lua/patch_bundle_info.txt";

        /// <summary>
        /// InitLuaEnv must run before any bundle load, because LoadLuaPatchBundleSuccess calls
        /// DoString on lua_env_.
        /// </summary>
        void Start()
        {
            GameFramework.Log.Info("LuaComponent start init.");
            InitLuaEnv();
            if (!GameEntry.Base.EditorResourceMode)
            {
                // In packaged mode the bundle's info has to be registered before LoadResource, so
                // loading goes through the coroutine and OnLuaPatchBundleInfoLoaded.
                StartCoroutine(LoadLuaPatchBundleInfo());
            }
            else
            {
                GameFramework.Log.Info("Load lua patch bundle begin.");
                // Editor mode loads the bundle without registering any info first.
                GameEntry.Resource.LoadResource(lua_patch_bundle_name_, 0, new LoadResourceCallbacks(LoadLuaPatchBundleSuccess, LoadLuaPatchBundleFailure));
            }
        }

        void InitLuaEnv()
        {
            Log.Info("Init lua env.");
            // Repeated calls reuse the existing environment, so the loader is added only once.
            if (lua_env_ == null)
            {
                lua_env_ = new XLua.LuaEnv();
                if (!GameEntry.Base.EditorResourceMode)
                {
                    // CustomLoader is registered only outside editor resource mode.
                    lua_env_.AddLoader(this.CustomLoader);
                }

            }
        }

        /// <summary>
        /// A read-write failure on either the bundle file or the info file sends both checks to
        /// read-only storage. A failure there logs Fatal and ends the coroutine without loading the
        /// bundle.
        /// </summary>
        IEnumerator LoadLuaPatchBundleInfo()
        {
            // Stays false when both files are read from read-write storage; the value is passed on
            // so the resource info records which storage holds the bundle.
            bool storage_in_read_only = false;

            // Try Storage in Read Write
            UnityEngine.WWW www = null;

            // Only the bundle path gets the resource suffix; the info path already includes its
            // file extension.
            string lua_patch_bundle_file_path = Utility.Path.GetResourceNameWithSuffix(Utility.Path.GetCombinePath(GameEntry.Resource.ReadWritePath, lua_patch_bundle_name_));
            string lua_patch_bundle_info_file_path = Utility.Path.GetCombinePath(GameEntry.Resource.ReadWritePath, lua_patch_bundle_info_file_name_);

            // Check Data File
            www = new UnityEngine.WWW(Utility.Path.GetRemotePath(lua_patch_bundle_file_path));
            // Suspends the coroutine until the request finishes; an empty error means the file was
            // readable.
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                www.Dispose();
                // Check Info File
                www = new UnityEngine.WWW(Utility.Path.GetRemotePath(lua_patch_bundle_info_file_path));
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    string bytes_str = www.text;
                    www.Dispose();
                    // Success here leaves storage_in_read_only false, so the read-only block below
                    // is skipped.
                    OnLuaPatchBundleInfoLoaded(storage_in_read_only, bytes_str);
                }
                else
                {
                    www.Dispose();
                    storage_in_read_only = true;
                }
            }
            else
            {
                www.Dispose();
                storage_in_read_only = true;
            }

            // Reached only when either read-write request reported an error.
            if (storage_in_read_only)
            {
                // Try Storage in Read Only
                lua_patch_bundle_file_path = Utility.Path.GetResourceNameWithSuffix(Utility.Path.GetCombinePath(GameEntry.Resource.ReadOnlyPath, lua_patch_bundle_name_));
                lua_patch_bundle_info_file_path = Utility.Path.GetCombinePath(GameEntry.Resource.ReadOnlyPath, lua_patch_bundle_info_file_name_);
                // Check Data File
                www = new UnityEngine.WWW(Utility.Path.GetRemotePath(lua_patch_bundle_file_path));
                yield return www;
                if (!string.IsNullOrEmpty(www.error))
                {
                    GameFramework.Log.Info(www.error);
                    www.Dispose();
                    GameFramework.Log.Fatal("lua patch not exist.");
                    // Ends the coroutine with no bundle load and no patch entry script run.
                    yield break;
                }
                else
                {
                    www.Dispose();
                    // Check Info File
                    www = new UnityEngine.WWW(Utility.Path.GetRemotePath(lua_patch_bundle_info_file_path));
                    yield return www;
                    if (!string.IsNullOrEmpty(www.error))
                    {
                        GameFramework.Log.Info(www.error);
                        www.Dispose();
                        GameFramework.Log.Fatal("lua patch info not exist.");
                        yield break;
                    }
                    else
                    {
                        string bytes_str = www.text;
                        www.Dispose();
                        OnLuaPatchBundleInfoLoaded(storage_in_read_only, bytes_str);
                    }

                }
            }


        }

        /// <summary>
        /// Expects a first line with at least three space-separated integers (length, hashcode,
        /// count) followed by count dependency lines. For example, "1024 -55 2\na\nb" gives length
        /// 1024, hash -55 and dependencies ["a","b"]. Trim strips a trailing '\r' from CRLF files,
        /// lines past the count are ignored, and a non-numeric field makes int.Parse throw.
        /// </summary>
        void OnLuaPatchBundleInfoLoaded(bool storage_in_read_only, string info)
        {
            string[] lines = info.Split('\n');
            string title = lines[0].Trim();
            string[] numbers = title.Split(' ');
            // A header with fewer than three fields logs Fatal and loads nothing.
            if (numbers.Length < 3)
            {
                GameFramework.Log.Fatal("lua patch info file error1.");
                return;
            }

            int length = int.Parse(numbers[0]);
            int hashcode = int.Parse(numbers[1]);
            int resource_count = int.Parse(numbers[2]);
            // A zero or negative count is rejected, so at least one dependency line is always
            // read.
            if (resource_count <= 0)
            {
                GameFramework.Log.Fatal("lua patch info file error2.");
                return;
            }

            // The header line plus count lines must exist; with count 2 at least three lines are
            // needed, or lines[i + 1] would go out of range.
            if (lines.Length < resource_count + 1)
            {
                GameFramework.Log.Fatal("lua patch info file error3.");
                return;
            }

            List<string> dependency_asset_name_list = new List<string>(resource_count);
            for (int i = 0; i < resource_count; i++)
            {
                dependency_asset_name_list.Add(lines[i + 1].Trim());
            }

            // Load Info Ready
            GameEntry.Resource.AddResourceInfo(lua_patch_bundle_name_, null, dependency_asset_name_list.ToArray(), length, hashcode, storage_in_read_only);

            // Runs after AddResourceInfo so the resource component already knows the bundle's
            // length, hash, dependencies and storage.
            GameFramework.Log.Info("Load lua patch bundle begin.");
            GameEntry.Resource.LoadResource(lua_patch_bundle_name_, 0, new LoadResourceCallbacks(LoadLuaPatchBundleSuccess, LoadLuaPatchBundleFailure));
        }

        /// <summary>
        /// In packaged mode the require resolves through CustomLoader; an error raised by the
        /// script is not caught here.
        /// </summary>
        void LoadLuaPatchBundleSuccess(string bundle_name, float duration, object user_data)
        {
            GameFramework.Log.Info("Load lua patch bundle sucess.");
            lua_env_.DoString(string.Format("require \"{0}\"", lua_patch_enter_file_name_));
        }

        /// <summary>
        /// Only logs; there is no retry, so the patch entry script never runs.
        /// </summary>
        void LoadLuaPatchBundleFailure(string bundle_name, Resource.LoadResourceStatus status, string error_message, object user_data)
        {
            GameFramework.Log.Warning("[LuaComponent] load lua patch bundle : " + bundle_name + " failed");
            GameFramework.Log.Fatal(status.ToString() + " " + error_message);
            return;
        }

        //删除
        public void RemovePatchBundleInfo()
        {
            // Undoes the AddResourceInfo registration made under the same bundle name.
            GameEntry.Resource.RemoveResourceInfo(lua_patch_bundle_name_, null);
        }

        /// <summary>
        /// Returns null if InitLuaEnv has not run yet.
        /// </summary>
        public LuaEnv GetLuaEnv()
        {
            return lua_env_;
        }

        /// <summary>
        /// Slashes in the module name become underscores, so "patch/patch_main" is looked up as
        /// "&lt;prefix&gt;patch_patch_main.lua.bytes" for each prefix in order. The first asset
        /// with non-null bytes wins; otherwise an error is logged and null is returned.
        /// </summary>
        byte[] CustomLoader(ref string file_name)
        {
            string new_file_name = file_name.Replace('/', '_');
            // lua_search_path_ must be assigned, since a null array makes .Length throw.
            for (int i = 0; i < lua_search_path_.Length; i++)
            {
                string search_path = lua_search_path_[i];
                string path = string.Format("{0}{1}.lua.bytes", search_path, new_file_name);
                TextAsset bin = GameEntry.Resource.LoadAssetSync(path) as TextAsset;
                if (bin != null)
                {
                    // The bytes are read from an instantiated copy of the asset; both are released
                    // once read.
                    TextAsset bin_tmp = UnityEngine.Object.Instantiate(bin);
                    byte[] bytes = bin_tmp.bytes;
                    UnityEngine.Object.Destroy(bin_tmp);
                    // The loaded asset is unloaded whether or not it yielded bytes.
                    GameEntry.Resource.UnloadAsset(bin);
                    if (bytes != null)
                    {
                        return bytes;
                    }
                }
            }

            GameFramework.Log.Error("lua file " + file_name + " not exist.");
            return null;
        }

        /// <summary>
        /// The connection manager and event proxy are initialised before the flag is set, so Update
        /// never touches them uninitialised.
        /// </summary>
        public void StartGame()
        {
            GameFramework.Log.Info("Start game.");
            Network.CGac2GasConnMgr.GetInstance().Init();
            EventProxy.Init();
            has_game_started_ = true;
        }

        /// <summary>
        /// Order each frame is network, then Lua modules with scaled and unscaled delta time, then
        /// event proxy. The Lua global "ModuleManager" is looked up every frame and must exist by
        /// the time StartGame is called.
        /// </summary>
        void Update()
        {
            if (has_game_started_)
            {
                // Update Network
                Network.CGac2GasConnMgr.GetInstance().Update();

                // Update Modules
                {
                    LuaEnv lua_env = GameEntry.Lua.GetLuaEnv();
                    {
                        ILuaModuleUpdate lua_module_update = lua_env.Global.Get<ILuaModuleUpdate>("ModuleManager");
                        lua_module_update.Update(Time.deltaTime, Time.unscaledDeltaTime);
                    }
                }

                // Update EventProxy
                EventProxy.Update();
            }
        }


        /// <summary>
        /// Returns the main Lua bundle name; nothing else here uses it.
        /// </summary>
        public string  GetLuaBundleName()
        {
            return lua_bundle_name_;
        }


    }
}
