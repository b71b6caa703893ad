// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform); the engine itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a ? a : null, b ? b : null);
        public static bool operator !=(Object a, Object b) => !(a == b);

        public static GameObject Instantiate(GameObject original) => EngineHost.Clone(original, original.transform.localPosition, original.transform.localRotation);
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => EngineHost.Clone(original, position, rotation);

        public static void Destroy(Object obj, float t = 0)
        {
            if (t > 0) EngineHost.After(t, null, () => EngineHost.Destroy(obj));
            else EngineHost.Destroy(obj);
        }

        public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;

        public static T FindObjectOfType<T>() where T : Object => EngineHost.LiveComponents<T>().FirstOrDefault();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, inScene = true, kept;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            EngineHost.objects.Add(this);
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        internal bool InScene => transform.parent == null ? inScene : transform.parent.gameObject.InScene;
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy && InScene) EngineHost.Wake(this);
        }

        public T AddComponent<T>() where T : Component
        {
            if (typeof(T).IsDefined(typeof(DisallowMultipleComponent), true) && components.Any(c => c is T)) return null;
            T added = (T)Activator.CreateInstance(typeof(T), true);
            Attach(added);
            if (activeInHierarchy && InScene) EngineHost.Wake(added);
            return added;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public bool CompareTag(string t) => tag == t;
        public static GameObject Find(string name) => EngineHost.Live().FirstOrDefault(g => g.name == name);

        public void SendMessage(string methodName, params object[] args)
        {
            foreach (Component c in components.ToList()) EngineHost.Call(c, methodName, args);
        }
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string t) => gameObject.CompareTag(t);
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field here, so changing it runs no OnEnable or OnDisable, unlike Unity's
        /// Behaviour.enabled property, which does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => EngineHost.Run(this, routine);
        public void Invoke(string methodName, float time) => EngineHost.After(time, this, () => EngineHost.Call(this, methodName));
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        internal Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>
        /// World position here ignores every parent's localScale, while Unity's includes it, so a
        /// child under a scaled parent ends up in a different place than it would in the engine.
        /// </summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);

        public void SetParent(Transform p)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
            position = pos;
            rotation = rot;
        }
    }
}
