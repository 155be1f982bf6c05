/*
 * Caches the level editor's objects by name, boss name or id, creating any missing one on first
 * request, and holds the theme materials, backgrounds, vegetation props and weapon tables that
 * callers hand in. Awake publishes the component as Instance, which LevelObject uses, and Destruct
 * clears it. The asynchronous LoadPrefabs overwrites Place_objects entries with loaded assets.
 * Theme materials go on as shared materials, picked by the theme index unless a caller passes one.
 */
using System;
using System.Collections.Generic;
using GameFramework.Resource;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LevelEditor
{
    /// <summary>
    /// The level editor's objects by name and id, its themes, backgrounds and vegetation, the
    /// weapon tables that Lua records, and the objects that can be spawned over the network.
    /// </summary>
    public class ResourcesManager : MonoBehaviour
    {
        /// <summary>
        /// Objects by numeric id, filled by GetObjectById and kept apart from the name caches, so
        /// id 7 and the name "Object7" give two different objects.
        /// </summary>
        private readonly Dictionary<int, GameObject> mObjects = new Dictionary<int, GameObject>();
        private readonly Dictionary<string, GameObject> mBossObjects = new Dictionary<string, GameObject>();
        private GameObject[] mNetworkSpawnableObjects;

        /// <summary>
        /// Null before Awake has run and after Destruct.
        /// </summary>
        public static ResourcesManager Instance { get; private set; }

        /// <summary>
        /// GetObjectByName fills this with created objects and LoadPrefabs overwrites entries with
        /// loaded assets; keys match exactly, so case matters.
        /// </summary>
        public Dictionary<string, GameObject> Place_objects = new Dictionary<string, GameObject>();
        public Dictionary<int, List<string>> allWeaponList = new Dictionary<int, List<string>>();
        public bool resInited;
        public Dictionary<string, int> weapon_path_to_prefix_id = new Dictionary<string, int>();
        public Dictionary<string, int> weapon_can_use = new Dictionary<string, int>();
        public Dictionary<string, float> weapon_recoil = new Dictionary<string, float>();

        //The themes' materials and the theme in use
        public Material[] themes = new Material[0];
        public int theme;
        public GameObject[] backgrounds = new GameObject[0];
        public GameObject[] vegetationProps = new GameObject[0];

        //In the same order on every machine
        public GameObject[] NetworkSpawnableObjects
        {
            get
            {
                // Built once on first read and reused after that, so index 0 is always Crate, 1
                // ThrownWeapon and 2 IceBlock.
                if (mNetworkSpawnableObjects == null)
                    mNetworkSpawnableObjects = new[]
                    {
                        PlaceholderPrefab.Create("Crate", typeof(Rigidbody)),
                        PlaceholderPrefab.Create("ThrownWeapon", typeof(WeaponPickUp), typeof(Rigidbody), typeof(ConstantForce)),
                        PlaceholderPrefab.Create("IceBlock", typeof(DestructiblePiece), typeof(Rigidbody))
                    };
                return mNetworkSpawnableObjects;
            }
        }

        private void Awake()
        {
            // A later Awake replaces the instance, so only the last component to wake is
            // reachable.
            Instance = this;
        }

        public void Destruct()
        {
            // Cleared first, because Destroy only takes effect at the end of the frame.
            Instance = null;
            Destroy(gameObject);
        }

        public void getFontRes(string name, Action<object> callback)
        {
            // callback runs only on success; a failed load is logged and callback is never called.
            GameEntry.Resource.LoadAsset(name, null, 0, new LoadAssetCallbacks(
                (assetName, asset, duration, userData) => callback(asset),
                (assetName, status, errorMessage, userData) => GameFramework.Log.Warning("Load font fail {0} {1}", assetName, errorMessage)));
        }

        public void InitWeaponCategory(int category, List<string> weapons)
        {
            allWeaponList[category] = weapons;
        }

        public void RecordWeaponPrefixId(Dictionary<string, int> prefixIds)
        {
            // Keeps the caller's dictionary itself and replaces the old table, so later changes
            // the caller makes show up here; the other Record methods work the same way.
            weapon_path_to_prefix_id = prefixIds;
        }

        public void RecordWeaponCanUse(Dictionary<string, int> canUse)
        {
            weapon_can_use = canUse;
        }

        public void RecordWeaponRecoil(Dictionary<string, float> recoil)
        {
            weapon_recoil = recoil;
        }

        public void LoadPrefabs(List<string> names, Action finished)
        {
            // Each name is upper-cased and, if missing, created at once; nothing here waits, so
            // finished runs before the method returns, even for an empty list.
            foreach (var name in names)
                GetObjectByName(name.ToUpper());
            resInited = true;
            if (finished != null)
                finished();
        }

        //Loads the prefab asset <dir>/<name>.prefab, kept under its upper-case name; a name of nil loads nothing
        public void LoadPrefabs(string name, string dir, Action<GameObject> loaded, Action finished)
        {
            if (name == null)
            {
                if (finished != null)
                    finished();
                return;
            }
            // Example: name "Tree" and dir "Props" load "Props/Tree.prefab" and store it under
            // "TREE".
            GameEntry.Resource.LoadAsset(dir + "/" + name + ".prefab", typeof(GameObject), 0, new LoadAssetCallbacks(
                (assetName, asset, duration, userData) =>
                {
                    // Replaces any object that GetObjectByName already made under the same
                    // upper-cased name.
                    Place_objects[name.ToUpper()] = (GameObject)asset;
                    if (loaded != null)
                        loaded((GameObject)asset);
                    if (finished != null)
                        finished();
                },
                (assetName, status, errorMessage, userData) =>
                {
                    GameFramework.Log.Warning("Load prefab fail {0} {1}", assetName, errorMessage);
                    // finished also runs on failure, so the caller still goes on; loaded is
                    // skipped.
                    if (finished != null)
                        finished();
                }));
        }

        public int GetNumberOfThemes()
        {
            return themes.Length;
        }

        public string GetThemeName(int idx)
        {
            return themes[idx].name;
        }

        //-1 is the theme in use
        public Material GetThemeMaterial(int idx = -1)
        {
            // Example: with theme 2, GetThemeMaterial() returns themes[2] and GetThemeMaterial(0)
            // returns themes[0].
            return themes[idx < 0 ? theme : idx];
        }

        public GameObject AddNewGround(GameObject parent)
        {
            var ground = Instantiate(GetGroundObject(), parent.transform);
            UpdateGroundMaterial(ground);
            return ground;
        }

        public void UpdateGroundMaterial(GameObject ground)
        {
            var renderer = ground.GetComponent<Renderer>();
            // Only the object's own renderer is changed; its children are left alone, and an
            // object without a renderer is skipped.
            if (renderer != null)
                renderer.sharedMaterial = GetThemeMaterial();
        }

        public void UpdateThemeMaterial(GameObject go)
        {
            // includeInactive true also changes hidden children.
            foreach (var renderer in go.GetComponentsInChildren<Renderer>(true))
                renderer.sharedMaterial = GetThemeMaterial();
        }

        //Some of the vegetation, picked by the seed (-1: at random)
        public GameObject[] GetRandomVegetationProps(int seed = -1)
        {
            // A seed other than -1 repeats the same picks, so vegetation rebuilt from a stored
            // seed comes out the same.
            var random = seed == -1 ? new System.Random() : new System.Random(seed);
            // Each prop is kept with a chance of one half and in array order, so 4 props give
            // anywhere from 0 to 4, 2 on average.
            return Array.FindAll(vegetationProps, prop => random.Next(2) == 0);
        }

        public GameObject GetGroundObject()
        {
            return GetObjectByName("GROUND");
        }

        public GameObject GetBackground(int idx)
        {
            return backgrounds[idx];
        }

        public GameObject GetObjectByName(string path, bool fromBoss = false)
        {
            var objects = fromBoss ? mBossObjects : Place_objects;
            GameObject obj;
            // A missing name is created and cached, so later calls return the same object.
            if (!objects.TryGetValue(path, out obj))
                objects[path] = obj = CreateObject(path);
            return obj;
        }

        public GameObject GetObjectById(int id)
        {
            GameObject obj;
            if (!mObjects.TryGetValue(id, out obj))
            {
                // Example: id 7 creates "Object7" and sets its drop's WeaponPickUp id to 7; this
                // happens only on first creation.
                mObjects[id] = obj = CreateObject("Object" + id);
                obj.GetComponent<Weapon>().weaponDrop.GetComponent<WeaponPickUp>().id = id;
            }
            return obj;
        }

        public GameObject GetBossObjectById(int id)
        {
            return GetObjectByName("Boss" + id, true);
        }

        //n props of the theme's vegetation, put on the object
        public GameObject[] GenerateRandomThemeProps(GameObject go, int n, int themduration = -1)
        {
            // With no vegetation the result is empty whatever n is, and Random.Range is never
            // called on an empty range. Otherwise there are n picks, which can repeat: n 3 with 5
            // props gives three indices in 0..4.
            var props = new GameObject[vegetationProps.Length == 0 ? 0 : n];
            for (var i = 0; i < props.Length; i++)
                props[i] = Instantiate(vegetationProps[UnityEngine.Random.Range(0, vegetationProps.Length)], go.transform);
            return props;
        }

        //The objects' art is not in the project: each is a blank object that, as a weapon, leaves a pick-up
        private static GameObject CreateObject(string name)
        {
            // GetObjectById depends on the Weapon and WeaponPickUp components requested here.
            var obj = PlaceholderPrefab.Create(name, typeof(Weapon));
            obj.GetComponent<Weapon>().weaponDrop = PlaceholderPrefab.Create(name + "Drop", typeof(WeaponPickUp),
                typeof(Rigidbody), typeof(ConstantForce));
            return obj;
        }
    }
}
