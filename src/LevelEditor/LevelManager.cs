/*
 * Keeps the single record of a custom level: placed objects, weapons, spawn points, and the
 * hash-code lookups that the editor's undo commands use. Objects enter through the AddNewPlaced
 * methods, which parent them under the map root, creating it when needed, and then run the
 * object-added handlers. ClearLevel and RemovePlacedLevelObject destroy objects and keep the lists
 * and lookups in step. PopulateLevel rebuilds everything from the map's Level.bin, so
 * CurrentMapSettings must be set first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LevelEditor
{
    /// <summary>
    /// The objects, weapons and spawn points of the custom level being played or edited; the
    /// objects hang under WorkshopLevelManager.current_map_parent.
    /// </summary>
    public class LevelManager
    {
        private static LevelManager sInstance;

        /// <summary>
        /// Every placed object, saved or not; the saveable list and the undo lookup are subsets
        /// chosen when each object is added.
        /// </summary>
        private readonly List<LevelObject> placedLevelObjects = new List<LevelObject>();
        /// <summary>
        /// Holds only objects added with saveObject set; weapons have no such list, and all of them
        /// count as saveable.
        /// </summary>
        private readonly List<LevelObject> saveableLevelObjects = new List<LevelObject>();
        private readonly List<WeaponObject> placedWeaponObjects = new List<WeaponObject>();
        /// <summary>
        /// Keyed by HashCode. A later object with the same code replaces the earlier entry, and
        /// entries outlive their objects when a removal or clear keeps the undo history.
        /// </summary>
        private readonly Dictionary<int, LevelObject> levelObjectsByHashCode = new Dictionary<int, LevelObject>();
        private readonly Dictionary<int, WeaponObject> weaponObjectsByHashCode = new Dictionary<int, WeaponObject>();
        /// <summary>
        /// Only grows: AddSpawnPointRefs appends to it, and nothing here removes from it, not even
        /// ClearLevel.
        /// </summary>
        private readonly List<Transform> spawnPoints = new List<Transform>();
        /// <summary>
        /// Multicast; each Add call appends another handler, so one handler added twice runs twice.
        /// </summary>
        private Action onCleared;
        private Action onObjectAdded;

        public static LevelManager Instance
        {
            // Made on first read; after Destruct, the next read builds a fresh, empty manager with
            // no handlers.
            get { return sInstance ?? (sInstance = new LevelManager()); }
        }

        //The custom map loaded last
        public MapWrapper CurrentMapSettings { get; set; }

        public Transform[] SpawnPoints
        {
            // Returns a copy, so callers cannot change the stored list through it.
            get { return spawnPoints.ToArray(); }
        }

        public List<LevelObject> GetSaveableLevelObjects
        {
            // Returns the live list, not a copy, so a caller's changes alter this manager's state.
            get { return saveableLevelObjects; }
        }

        public List<WeaponObject> GetSaveableLevelWeaponObjects
        {
            get { return placedWeaponObjects; }
        }

        public int NumberOfPlacedObjects
        {
            // Counts objects and weapons together: 3 objects and 2 weapons give 5.
            get { return placedLevelObjects.Count + placedWeaponObjects.Count; }
        }

        public List<LevelObject> PlacedLevelObjects
        {
            // Also the live list; LevelCreator walks it to build snap corners.
            get { return placedLevelObjects; }
        }

        public void Destruct()
        {
            sInstance = null;
        }

        public void AddSpawnPointRefs(Transform[] refs)
        {
            spawnPoints.AddRange(refs);
        }

        public void AddOnClearedAction(Action onClearedAction)
        {
            onCleared += onClearedAction;
        }

        public void AddOnObjectAddedAction(Action onObjectAddedAction)
        {
            onObjectAdded += onObjectAddedAction;
        }

        //Registered in the undo history, the editor's commands find the object by its hash code; a saved object is written with the level
        public void AddNewPlacedLevelObject(LevelObject levelObject, bool registerInUndoHistory = true, bool saveObject = true)
        {
            // The object is parented before the handlers run, so they see it already in the map.
            Place(levelObject.VisibleObject);
            placedLevelObjects.Add(levelObject);
            // A HashCode that is already present is overwritten by this object.
            if (registerInUndoHistory)
                levelObjectsByHashCode[levelObject.HashCode] = levelObject;
            if (saveObject)
                saveableLevelObjects.Add(levelObject);
            if (onObjectAdded != null)
                onObjectAdded();
        }

        public void AddNewPlacedLevelWeaponObject(WeaponObject newWeaponObject, bool registerInUndoHistory = true)
        {
            Place(newWeaponObject.VisibleObject);
            placedWeaponObjects.Add(newWeaponObject);
            if (registerInUndoHistory)
                weaponObjectsByHashCode[newWeaponObject.HashCode] = newWeaponObject;
            if (onObjectAdded != null)
                onObjectAdded();
        }

        private static void Place(GameObject gameObject)
        {
            // Unity's == also treats a destroyed object as null, so a new root is made after the
            // old one is gone.
            if (WorkshopLevelManager.current_map_parent == null)
                WorkshopLevelManager.current_map_parent = new GameObject("CustomMap");
            // true keeps the world position, rotation and scale the object had before it was
            // reparented.
            gameObject.transform.SetParent(WorkshopLevelManager.current_map_parent.transform, true);
        }

        //A weapon in the editor lies still: it keeps only its transform and its looks
        public void StripObject(GameObject gameObject)
        {
            // Children are included, inactive ones too. Subclasses of Transform and Renderer are
            // kept, and Object.Destroy takes effect at the end of the frame.
            foreach (var component in gameObject.GetComponentsInChildren<Component>(true))
                if (!(component is Transform) && !(component is Renderer))
                    Object.Destroy(component);
        }

        public bool ContainsObject(GameObject gameObject)
        {
            // Matches only the root visible object, so a child of a placed object gives false.
            return placedLevelObjects.Exists(o => o.VisibleObject == gameObject) || placedWeaponObjects.Exists(w => w.VisibleObject == gameObject);
        }

        //The players of the level are its spawn points
        public Transform GetLevelPlayerByHashCode(int hashCode)
        {
            // A linear search on each Transform's GetHashCode; it returns null when nothing
            // matches.
            return spawnPoints.Find(t => t.GetHashCode() == hashCode);
        }

        public WeaponObject GetWeaponObjectByHashCode(int hashCode)
        {
            WeaponObject weaponObject;
            // A missing code leaves the default, so the method returns null.
            weaponObjectsByHashCode.TryGetValue(hashCode, out weaponObject);
            return weaponObject;
        }

        public LevelObject GetLevelObjectByHashCode(int hashCode)
        {
            LevelObject levelObject;
            levelObjectsByHashCode.TryGetValue(hashCode, out levelObject);
            return levelObject;
        }

        //Destroys a placed object or weapon; removed from the undo history, its hash code finds it no more
        public bool RemovePlacedLevelObject(GameObject gameObject, bool removeFromUndoHistory = true)
        {
            var levelObject = placedLevelObjects.Find(o => o.VisibleObject == gameObject);
            var weaponObject = placedWeaponObjects.Find(w => w.VisibleObject == gameObject);
            // An object that was not placed through this manager is left alive, and false is
            // returned.
            if (levelObject == null && weaponObject == null)
                return false;

            // Removing null changes nothing, so the kind that did not match is left untouched.
            placedLevelObjects.Remove(levelObject);
            saveableLevelObjects.Remove(levelObject);
            placedWeaponObjects.Remove(weaponObject);
            if (removeFromUndoHistory)
            {
                if (levelObject != null) levelObjectsByHashCode.Remove(levelObject.HashCode);
                if (weaponObject != null) weaponObjectsByHashCode.Remove(weaponObject.HashCode);
            }
            // Destroyed only after the bookkeeping is done.
            Object.Destroy(gameObject);
            return true;
        }

        //A clear that can be undone keeps the editor's commands; deleted from the database, the hash codes they name go too
        public void ClearLevel(bool clearWithUndoOperation = false, bool deleteFromDatabase = false)
        {
            // With deleteFromDatabase false, the lookups keep pointing at these entries after
            // their visible objects are destroyed.
            foreach (var levelObject in placedLevelObjects)
                Object.Destroy(levelObject.VisibleObject);
            foreach (var weaponObject in placedWeaponObjects)
                Object.Destroy(weaponObject.VisibleObject);
            placedLevelObjects.Clear();
            saveableLevelObjects.Clear();
            placedWeaponObjects.Clear();
            if (deleteFromDatabase)
            {
                levelObjectsByHashCode.Clear();
                weaponObjectsByHashCode.Clear();
            }
            // With the default arguments, the clear also drops the undo history.
            if (!clearWithUndoOperation && LevelOperationHandler.Instance != null)
                LevelOperationHandler.Instance.ClearCommand();
            // Runs after the lists are emptied, so handlers see an empty level.
            if (onCleared != null)
                onCleared();
        }

        public void SetCamreSize(float newSize)
        {
            // Camera.main is the camera tagged MainCamera; without one, the size change is
            // skipped.
            if (Camera.main != null)
                Camera.main.orthographicSize = newSize;
        }

        public void SetNewMapTheme(int setIndex)
        {
            // The theme is set before any object is re-themed.
            ResourcesManager.Instance.theme = setIndex;
            foreach (var levelObject in placedLevelObjects)
                ResourcesManager.Instance.UpdateThemeMaterial(levelObject.VisibleObject);
        }

        public void GenerateNewVegetation()
        {
            // Only objects named exactly GROUND get vegetation, each with its own random value
            // from -int.MaxValue to int.MaxValue - 1, since the upper bound of the int overload is
            // exclusive.
            foreach (var levelObject in placedLevelObjects)
                if (levelObject.Name == "GROUND")
                    levelObject.AddVegetationProps(UnityEngine.Random.Range(-int.MaxValue, int.MaxValue));
        }

        //The object placed last
        public GameObject GetPlacedGameObjet()
        {
            // Weapons are not considered; with no objects, the result is null.
            return placedLevelObjects.Count == 0 ? null : placedLevelObjects[placedLevelObjects.Count - 1].VisibleObject;
        }

        //Builds the current map anew from its Level.bin, a line for each saved object:
        //"object NAME x y z eulerX eulerY eulerZ scaleX scaleY scaleZ" or "weapon NAME x y z"
        public void PopulateLevel()
        {
            // This clear with default arguments drops the undo history but keeps the hash-code
            // lookups.
            ClearLevel();
            // A missing file throws after the clear, before anything is added.
            foreach (var line in File.ReadAllLines(CurrentMapSettings.path + "/Level.bin"))
            {
                // Runs of spaces collapse, so "weapon  NAME 1 2 3" still gives five words.
                var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                // Blank lines are skipped.
                if (words.Length == 0)
                    continue;
                // Parsed with the invariant culture, so "1.5" reads the same on any locale. A
                // weapon line gives v three values, and an object line gives it nine.
                var v = Array.ConvertAll(words[2..], w => float.Parse(w, CultureInfo.InvariantCulture));
                var position = new Vector3(v[0], v[1], v[2]);
                var prefab = ResourcesManager.Instance.GetObjectByName(words[1]);
                if (words[0] == "weapon")
                {
                    // The weapon's drop object is spawned with the drop's own rotation, since
                    // weapon lines store no angles.
                    var drop = prefab.GetComponent<Weapon>().weaponDrop;
                    AddNewPlacedLevelWeaponObject(new WeaponObject(Object.Instantiate(drop, position, drop.transform.rotation), words[1]));
                    continue;
                }
                // Unity applies these Euler angles around z, then x, then y.
                var instance = Object.Instantiate(prefab, position, Quaternion.Euler(v[3], v[4], v[5]));
                // The last three values set the scale; "... 2 1 1" doubles it along x.
                instance.transform.localScale = new Vector3(v[6], v[7], v[8]);
                AddNewPlacedLevelObject(new LevelObject(instance, words[1]));
            }
        }
    }
}
