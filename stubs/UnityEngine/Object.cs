// Stand-in for the Unity engine: the base of every engine object, with Unity's null rule.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        private static int s_NextInstanceId;

        private int m_InstanceId = Interlocked.Increment(ref s_NextInstanceId);
        private string m_Name = "";
        internal bool destroyed;
        internal bool destroying;
        internal bool dontDestroyOnLoad;

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName()
        {
            return m_Name;
        }

        internal virtual void SetName(string value)
        {
            m_Name = value;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object))
            {
                return false;
            }
            return this == (Object)other;
        }

        public override int GetHashCode()
        {
            return m_InstanceId;
        }

        private static bool IsNull(Object o)
        {
            return (object)o == null || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Instantiate((Object)original, parent);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = Instantiate(original);
            Transform t = TransformOf(clone);
            if (t != null)
            {
                t.position = position;
                t.rotation = rotation;
            }
            return clone;
        }

        public static Object Instantiate(Object original)
        {
            return Clone(original, null, false);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Clone(original, parent, true);
        }

        private static Transform TransformOf(Object o)
        {
            if (o is GameObject go)
            {
                return go.transform;
            }
            return o is Component c ? c.transform : null;
        }

        private static Object Clone(Object original, Transform parent, bool withParent)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceObject = original is Component component ? component.gameObject : original as GameObject;
            if (sourceObject == null)
            {
                return original.CloneObject();
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(sourceObject, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from)
                {
                    CopyComponent(from, (Component)pair.Value, map);
                }
            }
            root.name = sourceObject.name + "(Clone)";
            if (withParent)
            {
                if (parent != null)
                {
                    root.transform.LinkParent(parent);
                }
            }
            else
            {
                root.transform.localPosition = sourceObject.transform.position;
                root.transform.localRotation = sourceObject.transform.rotation;
            }
            if (root.activeInHierarchy)
            {
                root.Activate();
            }
            return map[original];
        }

        /// <summary>Copies a non-GameObject object; asset kinds override it.</summary>
        internal virtual Object CloneObject()
        {
            // MemberwiseClone makes a shallow copy, so this base version leaves the clone sharing
            // every list, array and other reference field with the original. Unity's Instantiate
            // copies serialized fields through serialization, so its clone gets lists and arrays
            // of its own.
            Object clone = (Object)MemberwiseClone();
            clone.m_InstanceId = Interlocked.Increment(ref s_NextInstanceId);
            clone.destroyed = false;
            clone.name = name + "(Clone)";
            return clone;
        }

        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            clone.SetActiveState(source.activeSelf);
            clone.tag = source.tag;
            clone.layer = source.layer;
            map[source] = clone;
            foreach (Component c in source.ComponentList)
            {
                map[c] = c is Transform ? clone.transform : clone.Attach(c.GetType());
            }
            foreach (Transform child in source.transform)
            {
                CloneTree(child.gameObject, map).transform.LinkParent(clone.transform);
            }
            return clone;
        }

        private static void CopyComponent(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform ft)
            {
                Transform tt = (Transform)to;
                tt.localPosition = ft.localPosition;
                tt.localRotation = ft.localRotation;
                tt.localScale = ft.localScale;
            }
            if (from is Behaviour fb)
            {
                ((Behaviour)to).SetEnabledState(fb.enabled);
            }
            CopyFields(from, to, typeof(Component), map);
        }

        /// <summary>
        /// Copies what Unity serializes: every field of an engine type, and the public or
        /// [SerializeField] fields of a game type; references into the cloned hierarchy are
        /// pointed at the clones.
        /// </summary>
        private static void CopyFields(object from, object to, Type stop, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != stop && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Namespace != null && t.Namespace.StartsWith("UnityEngine", StringComparison.Ordinal);
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false) || (!engine && (f.IsInitOnly || !(f.IsPublic || f.IsDefined(typeof(SerializeField), false)))))
                    {
                        continue;
                    }
                    object value;
                    if (TryCopyValue(f.GetValue(from), map, out value))
                    {
                        f.SetValue(to, value);
                    }
                }
            }
        }

        private static bool TryCopyValue(object value, Dictionary<Object, Object> map, out object copy)
        {
            copy = value;
            if (value == null || value is string || value.GetType().IsValueType)
            {
                return true;
            }
            if (value is Object o)
            {
                if (map.TryGetValue(o, out Object mapped))
                {
                    copy = mapped;
                }
                return true;
            }
            Type type = value.GetType();
            if (type.IsArray)
            {
                Array source = (Array)value;
                Array array = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    object element;
                    if (TryCopyValue(source.GetValue(i), map, out element))
                    {
                        array.SetValue(element, i);
                    }
                }
                copy = array;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    object element;
                    list.Add(TryCopyValue(item, map, out element) ? element : null);
                }
                copy = list;
                return true;
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(type))
            {
                copy = RuntimeHelpers.GetUninitializedObject(type);
                ConstructorInfo ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (ctor != null)
                {
                    copy = ctor.Invoke(null);
                }
                CopyFields(value, copy, typeof(object), map);
                return true;
            }
            return false;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj))
            {
                return;
            }
            EngineLoop.ScheduleDestroy(obj, t);
        }

        [Obsolete("use Object.Destroy instead.")]
        public static void DestroyObject(Object obj)
        {
            Destroy(obj, 0f);
        }

        [Obsolete("use Object.Destroy instead.")]
        public static void DestroyObject(Object obj, float t)
        {
            Destroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj))
            {
                EngineLoop.DestroyNow(obj);
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] found = FindObjectsOfType<T>();
            return found.Length > 0 ? found[0] : null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>(false);
        }

        /// <summary>The live components of type T on active objects, and on inactive ones when asked.</summary>
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            // This gathers only what GetComponents<T> returns for each GameObject in
            // EngineLoop.GameObjects, skipping destroyed ones. Unity's FindObjectsOfType looks
            // through all loaded objects of type T, not only the components found this way.
            List<T> found = new List<T>();
            foreach (GameObject go in EngineLoop.GameObjects.ToArray())
            {
                if (!go.destroyed && (includeInactive || go.activeInHierarchy))
                {
                    found.AddRange(go.GetComponents<T>());
                }
            }
            return found.ToArray();
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // Only the flag of the object passed is set, and it may have a parent. For a
            // component, Unity keeps its whole GameObject alive, and it logs a warning for a
            // GameObject that has a parent.
            if (!IsNull(target))
            {
                target.dontDestroyOnLoad = true;
            }
        }

        /// <summary>Marks the object dead; GameObject and Component add their own teardown.</summary>
        internal virtual void OnDestroyObject()
        {
            destroyed = true;
        }
    }
}
