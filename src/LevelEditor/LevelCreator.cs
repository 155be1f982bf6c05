using System.Collections.Generic;
using UnityEngine;

namespace LevelEditor
{
    /// <summary>
    /// The level editor's state: the object selected and the corners that placed objects snap to.
    /// </summary>
    public class LevelCreator : MonoBehaviour
    {
        public static LevelCreator Instance { get; private set; }

        public GameObject selectObject;

        public List<Vector3> snapCorners = new List<Vector3>();

        void Awake()
        {
            Instance = this;
        }

        //The corners of each placed object in the level's plane
        public void GenerateSnapCornersFaces()
        {
            snapCorners.Clear();
            foreach (var levelObject in LevelManager.Instance.PlacedLevelObjects)
            {
                var t = levelObject.VisibleObject.transform;
                for (var y = -1; y <= 1; y += 2)
                    for (var z = -1; z <= 1; z += 2)
                        snapCorners.Add(t.position + new Vector3(0, y * t.localScale.y, z * t.localScale.z) * 0.5f);
            }
        }

        //Drops the selection, which may name an object that is gone
        public void DeleteSelectObject()
        {
            selectObject = null;
        }

        //A new editing session: nothing selected and no edits to undo
        public void ResetMapEditorState()
        {
            DeleteSelectObject();
            snapCorners.Clear();
            if (LevelOperationHandler.Instance != null)
                LevelOperationHandler.Instance.ClearCommand();
        }
    }
}
