using System.Collections.Generic;
using UnityEngine;

namespace LevelEditor
{
    /// <summary>
    /// The level editor's objects by id, and the objects that can be spawned over the network.
    /// </summary>
    public class ResourcesManager : MonoBehaviour
    {
        private readonly Dictionary<int, GameObject> mObjects = new Dictionary<int, GameObject>();
        private GameObject[] mNetworkSpawnableObjects;

        public static ResourcesManager Instance { get; private set; }

        //In the same order on every machine
        public GameObject[] NetworkSpawnableObjects
        {
            get
            {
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
            Instance = this;
        }

        public GameObject GetObjectById(int id)
        {
            if (!mObjects.TryGetValue(id, out var obj))
            {
                obj = PlaceholderPrefab.Create("Object" + id, typeof(Weapon));
                obj.GetComponent<Weapon>().weaponDrop = PlaceholderPrefab.Create("WeaponDrop" + id, typeof(WeaponPickUp),
                    typeof(Rigidbody), typeof(ConstantForce));
                mObjects[id] = obj;
            }

            return obj;
        }
    }
}
