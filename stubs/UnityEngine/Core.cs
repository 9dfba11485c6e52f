// Stands in for the Unity engine: objects, components and the scene tree. Children are made on
// first use (GetChild), components on first use (GetComponent), as the scene file would hold them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public override string ToString() => $"({x}, {y})";
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        /// <summary>
        /// Channels print as whole numbers from 0 to 255 joined by commas; Unity's Color.ToString
        /// prints RGBA(...) with fractions from 0 to 1.
        /// </summary>
        public override string ToString() => $"{Math.Round(r * 255)},{Math.Round(g * 255)},{Math.Round(b * 255)},{Math.Round(a * 255)}";
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public class Object
    {
        public string name { get; set; } = "";

        /// <summary>Copies the whole tree with its components and their values; references inside
        /// the tree point at the copies, and each copy gets its own listeners.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            var copies = new List<Component>();
            GameObject copy = CopyTree(original, map, copies);
            foreach (Component c in copies)
            {
                for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(c);
                        if (v != null && map.TryGetValue(v, out object mapped)) f.SetValue(c, mapped);
                        else if (v is Events.UnityEventBase e) f.SetValue(c, e.Copy());
                        else if (v is IList && f.FieldType.IsGenericType) f.SetValue(c, Activator.CreateInstance(f.FieldType, v));
                    }
                }
                if (c is MonoBehaviour b) FrameLoop.Register(b);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject CopyTree(GameObject source, Dictionary<object, object> map, List<Component> copies)
        {
            var copy = new GameObject(source.name) { active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            ((RectTransform)copy.transform).sizeDelta = ((RectTransform)source.transform).sizeDelta;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component cc = c.Clone();
                cc.gameObject = copy;
                copy.components.Add(cc);
                map[c] = cc;
                copies.Add(cc);
            }
            foreach (Transform child in source.transform.children)
                CopyTree(child.gameObject, map, copies).transform.SetParent(copy.transform);
            return copy;
        }

        /// <summary>Removes the object from its parent at the end of the frame.</summary>
        public static void Destroy(Object obj) => FrameLoop.DeferDestroy(obj);

        /// <summary>
        /// The body is empty here; in Unity this keeps the object alive when a new scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>
        /// Only the name is returned; Unity's Object.ToString adds the type in parentheses.
        /// </summary>
        public override string ToString() => name;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        /// <summary>
        /// The default name here is "GameObject"; Unity names a parameterless new GameObject "New
        /// Game Object".
        /// </summary>
        public GameObject() : this("GameObject") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform { gameObject = this };
            components.Add(transform);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => active = value;

        /// <summary>Returns the object's T, adding one when there is none.</summary>
        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
                if (c is T found) return found;
            // Unity's GetComponent returns null when the object has no such component; this stub
            // adds one instead, and gives null only for an abstract T.
            return typeof(T).IsAbstract ? null : AddComponent<T>();
        }

        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        /// <summary>Null List and array fields of the new component are filled with empty ones,
        /// as the engine's deserialization does.</summary>
        public T AddComponent<T>() where T : Component
        {
            T c = Activator.CreateInstance<T>();
            c.gameObject = this;
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.GetValue(c) != null) continue;
                if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(f.FieldType));
            }
            components.Add(c);
            if (c is MonoBehaviour b) FrameLoop.Register(b);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        internal Component Clone() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
        public bool isActiveAndEnabled => enabled && gameObject.activeInHierarchy;
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        /// <summary>
        /// position and localPosition are separate values here; in Unity they are linked through
        /// the parent's transform.
        /// </summary>
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localPosition { get; set; }
        public int childCount => children.Count;

        /// <summary>Creates the missing children up to index.</summary>
        public Transform GetChild(int index)
        {
            // Unity throws when the index is out of bounds; this stub instead creates the missing
            // children, each named after its index.
            while (children.Count <= index)
                new GameObject(children.Count.ToString()).transform.SetParent(this);
            return children[index];
        }

        /// <summary>Appends this transform to the new parent's children.</summary>
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }

        /// <summary>Walks a snapshot of the children.</summary>
        public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public sealed class Coroutine { }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine at once up to its first yield.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => FrameLoop.StartCoroutine(this, routine);

        /// <summary>Looks the parameterless method up by name: an IEnumerator method runs as a
        /// coroutine, any other method is simply called.</summary>
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = null;
            for (Type t = GetType(); t != null && m == null; t = t.BaseType)
                m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m == null)
            {
                Debug.Log($"Coroutine '{methodName}' couldn't be started!");
                return null;
            }
            object result;
            try { result = m.Invoke(this, null); }
            catch (TargetInvocationException e) { FrameLoop.Report(e.InnerException); return null; }
            return result is IEnumerator routine ? StartCoroutine(routine) : null;
        }
    }
}
