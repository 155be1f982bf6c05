using UnityEngine;

namespace LevelEditor
{
    /// <summary>
    /// A weapon placed in a custom level: the weapon seen in the level and the name it was made from.
    /// </summary>
    public class WeaponObject
    {
        public WeaponObject(GameObject visibleObject, string name)
        {
            VisibleObject = visibleObject;
            Name = name;
            HashCode = visibleObject.GetHashCode();
            Position = new Vector2(visibleObject.transform.position.y, visibleObject.transform.position.z);
        }

        public GameObject VisibleObject { get; private set; }

        public string Name { get; private set; }

        public int HashCode { get; set; }

        public Vector2 Position { get; set; }
    }
}
