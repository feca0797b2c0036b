// Stand-in for Unity: UnityEngine.Object, GameObject, Component, Transform, Behaviour and
// MonoBehaviour, with only the members TorreVik and its host call. Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name { get => objectName; set => objectName = value; }

        // Unity's rule: a destroyed object equals null and converts to false.
        static bool IsNull(Object o) => o is null || o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public static implicit operator bool(Object exists) => !IsNull(exists);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>A deep copy of the hierarchy; references inside it point at the copies.</summary>
        public static T Instantiate<T>(T original) where T : Object => Engine.Instantiate(original);

        /// <summary>Destroyed at the end of the current frame, as Unity does.</summary>
        public static void Destroy(Object obj) => Engine.Destroy(obj);

        public static T FindObjectOfType<T>() where T : Object => Engine.FindObjectOfType<T>();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool isAsset;

        public Transform transform { get; }

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            var before = Engine.ActiveStates(this);
            active = value;
            Engine.ActiveChanged(before);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            Engine.InitSerializedFields(component);
            components.Add(component);
            Engine.Attached(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T found && !c.destroyed) return found;
            return default;
        }

        public T[] GetComponents<T>()
        {
            var found = new List<T>();
            foreach (Component c in components)
                if (c is T t && !c.destroyed) found.Add(t);
            return found.ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component, IEnumerable
    {
        private Transform parentTransform;
        private readonly List<Transform> children = new List<Transform>();

        // Positions are kept as plain offsets from the parent: rotation and scale of the parents
        // do not move or size the children in this stand-in.
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            get => parentTransform is null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform is null ? value : value - parentTransform.position;
        }

        public Transform parent { get => parentTransform; set => SetParent(value); }

        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            var before = Engine.ActiveStates(gameObject);
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            position = world;
            if (newParent is not null && newParent.gameObject.isAsset) Engine.MarkAsset(gameObject);
            Engine.ActiveChanged(before);
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public IEnumerator GetEnumerator() => new List<Transform>(children).GetEnumerator();

        internal List<Transform> Children => children;
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Runs the routine up to its first yield now, the rest with the frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

        /// <summary>Calls the named method after the given seconds of scaled time.</summary>
        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time);

        /// <summary>Drops this behaviour's pending calls of the named method.</summary>
        public void CancelInvoke(string methodName) => Engine.CancelInvoke(this, methodName);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header) { this.header = header; }
    }
}
