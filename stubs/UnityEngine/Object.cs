// Stand-in for the Unity engine's object model (not Unity): objects, GameObjects, components,
// transforms and behaviours, with the cloning and the null rules of Unity that the game relies on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // As in Unity, a destroyed object equals null and tests false.
        public static bool operator ==(Object a, Object b) => Alive(a) ? ReferenceEquals(a, b) : !Alive(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        private static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        /// <summary>
        /// Clones the GameObject of original with its children and components; references inside
        /// the clone to parts of the original point at the clone's parts.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            // Only GameObjects and Components can be cloned here; the cast throws for any other
            // Object, such as a ScriptableObject, which Unity's Instantiate also clones.
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var map = new Dictionary<Object, Object>();
            GameObject copy = source.Copy(null, map);
            foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
            {
                for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Every instance field keeps the original's value, private and
                        // non-serialized ones included, whereas Unity's Instantiate copies only
                        // serialized fields and leaves the others at their defaults.
                        f.SetValue(c, Remap(f.GetValue(c), map));
                    }
                }
            }
            copy.Wake();
            return (T)map[original];
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o)
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            // A UnityEvent comes back as a new empty event, so the clone has none of the
            // original's listeners; Unity's Instantiate copies the persistent listeners.
            if (value is UnityEventBase)
                return Activator.CreateInstance(value.GetType());
            if (value is IList list && !(value is Array))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }

        /// <summary>
        /// Destroys a GameObject with its components and children at once.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            // Flags the object destroyed and unparents it at once and sends no OnDestroy, unlike
            // Unity, which sends OnDestroy and removes the object only at the end of the current
            // frame.
            obj.Drop();
            obj.transform.SetParent(null);
        }

        /// <summary>
        /// Does nothing here; in Unity it keeps the object alive when a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object
        {
            return Engine.objects.Where(go => !go.destroyed && (includeInactive || go.activeInHierarchy))
                .SelectMany(go => go.components).OfType<T>().ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public bool active => activeInHierarchy;

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(go => !go.destroyed && go.activeInHierarchy && go.name == name);

        /// <summary>
        /// Adds a component; as Unity's serializer does, its public List and [Serializable] fields
        /// start as new empty objects. It wakes at once on an active object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type t = f.FieldType;
                if (f.GetValue(c) == null && (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)
                    || t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly))
                    f.SetValue(c, Activator.CreateInstance(t));
            }
            components.Add(c);
            Wake();
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Looks at this object and then its active children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found != null)
                    break;
                if (child.gameObject.activeSelf)
                    found = child.gameObject.GetComponentInChildren<T>();
            }
            return found;
        }

        internal GameObject Copy(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, layer = layer, activeSelf = activeSelf };
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = parent == null ? transform.position : transform.localPosition;
            copy.transform.rotation = transform.rotation;
            map[this] = copy;
            map[transform] = copy.transform;
            foreach (Component c in components.Where(c => !(c is Transform)))
            {
                Component clone = c.Clone();
                clone.awoken = clone.started = false;
                copy.components.Add(clone);
                map[c] = clone;
            }
            foreach (Transform child in transform.children.ToList())
                child.gameObject.Copy(copy.transform, map);
            return copy;
        }

        /// <summary>
        /// Runs Awake once on each behaviour that has come to be active in the hierarchy.
        /// </summary>
        internal void Wake()
        {
            if (!activeInHierarchy)
                return;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                if (!b.awoken && !destroyed)
                {
                    b.awoken = true;
                    Engine.Send(b, "Awake");
                }
            }
            foreach (Transform child in transform.children.ToList())
                child.gameObject.Wake();
        }

        internal void Drop()
        {
            destroyed = true;
            foreach (Component c in components)
                c.destroyed = true;
            foreach (Transform child in transform.children)
                child.gameObject.Drop();
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);
        internal Component Clone() => (Component)MemberwiseClone();
    }

    /// <summary>
    /// Position and parent; a child's position follows its parent's (no rotation or scale).
    /// </summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent { get; private set; }

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
            if (worldPositionStays)
                position = world;
            gameObject.Wake();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public void StopCoroutine(Coroutine routine) => Engine.coroutines.Remove(routine);
        public void StopAllCoroutines() => Engine.coroutines.RemoveAll(c => c.owner == this);
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Creates the object with new and sends no Awake or OnEnable, unlike Unity, which calls
        /// both on a newly created ScriptableObject.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject, new() => new T();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CreateAssetMenuAttribute : Attribute
    {
        public string fileName { get; set; }
        public string menuName { get; set; }
        public int order { get; set; }
    }
}
