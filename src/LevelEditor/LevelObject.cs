using UnityEngine;

namespace LevelEditor
{
    /// <summary>
    /// An object placed in a custom level: the object seen in the level and the name it was made from.
    /// </summary>
    public class LevelObject
    {
        public LevelObject(GameObject visibleObject, string name)
        {
            VisibleObject = visibleObject;
            Name = name;
            HashCode = visibleObject.GetHashCode();
            Position = new Vector2(visibleObject.transform.position.y, visibleObject.transform.position.z);
        }

        public GameObject VisibleObject { get; private set; }

        public string Name { get; private set; }

        //The code that the editor's commands find the object by
        public int HashCode { get; set; }

        //The place in the level's plane (y, z)
        public Vector2 Position { get; set; }

        public void InitGround()
        {
            ResourcesManager.Instance.UpdateGroundMaterial(VisibleObject);
        }

        public void AddVegetationProps(int seed)
        {
            foreach (var prop in ResourcesManager.Instance.GetRandomVegetationProps(seed))
                Object.Instantiate(prop, VisibleObject.transform);
        }
    }
}
