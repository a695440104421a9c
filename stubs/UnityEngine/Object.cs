// Stand-in for the Unity engine (UnityEngine): its objects, game objects and components, with
// no engine behind them. Not the engine: a plain stand-in that lets the game's scripts run.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;
        internal bool destroying;

        internal virtual bool IsDestroyed => destroyed;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            obj.destroying = true;
            PlayerLoop.toDestroy.Add(obj);
        }

        /// <summary>No scene unloads in the stand-in, so every object already survives a load.</summary>
        public static void DontDestroyOnLoad(Object target) { }

        /// <summary>Clones original's GameObject with its children and components under parent;
        /// references inside the original point at the clone's own objects in the clone.</summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var source = original is Component c ? c.gameObject : (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>();
            var clone = Clone(source, parent, map);
            clone.name = source.name + "(Clone)";
            foreach (var component in map.Values.OfType<Component>())
                for (var type = component.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(component) is Object value && map.TryGetValue(value, out var mapped))
                            field.SetValue(component, mapped);
            return (T)map[original];
        }

        static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name, source.transform.GetType()) { tag = source.tag };
            clone.SetActive(source.activeSelf);
            if (source.transform is RectTransform rect)
                ((RectTransform)clone.transform).sizeDelta = rect.sizeDelta;
            clone.transform.SetParent(parent, false);
            clone.transform.localPosition = source.transform.localPosition;
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (var component in source.components.Skip(1))
            {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                copy.awoken = copy.started = false;
                clone.components.Add(copy);
                map[component] = copy;
            }
            foreach (var child in source.transform.children)
                Clone(child.gameObject, clone.transform, map);
            return clone;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.IsDestroyed, bNull = b is null || b.IsDestroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object obj) => obj != null;
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public Transform transform => (Transform)components[0];
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            var transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            foreach (var type in components.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                AddComponent(type);
            PlayerLoop.objects.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(required.type.IsInstanceOfType))
                    AddComponent(required.type);
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls methodName, public or not, on each behaviour that has it, while this object
        /// is active: how the engine's messages (OnMouseDown, OnTriggerEnter2D, ...) are delivered.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                var method = PlayerLoop.Find(behaviour.GetType(), methodName);
                method?.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public override string name => gameObject.name;
        internal override bool IsDestroyed => destroyed || gameObject.destroyed;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>Self and descendants on active objects, disabled components included.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            var found = new List<T>();
            void Collect(Transform t)
            {
                if (!t.gameObject.activeInHierarchy) return;
                found.AddRange(t.gameObject.components.OfType<T>());
                foreach (var child in t.children) Collect(child);
            }
            Collect(transform);
            return found.ToArray();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string methodName, float time)
        {
            var method = PlayerLoop.Find(GetType(), methodName);
            if (method == null)
                Debug.LogError("Trying to Invoke method: " + GetType().Name + "." + methodName + " couldn't be called.");
            else
                PlayerLoop.invokes.Add((Time.time + time, this, method));
        }

        public void CancelInvoke(string methodName) => PlayerLoop.invokes.RemoveAll(i => i.target == this && i.method.Name == methodName);

        public void StartCoroutine(System.Collections.IEnumerator routine) => PlayerLoop.Resume(this, routine);
    }

    /// <summary>Translation only: no rotation or scale.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition { get; set; }
        public int childCount => children.Count;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Transform GetChild(int index) => children[index];

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            var world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            if (worldPositionStays) position = world;
        }

        public Vector3 TransformPoint(float x, float y, float z) => position + new Vector3(x, y, z);
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }
}
