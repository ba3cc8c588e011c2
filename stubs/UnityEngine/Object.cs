// Stand-in for the Unity engine (UnityEngine): objects, their components and the scene that holds them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        internal virtual bool alive => !destroyed;

        /// <summary>As in Unity, an object tests false when it is null or destroyed.</summary>
        public static implicit operator bool(Object obj) => obj is not null && obj.alive;

        /// <summary>
        /// Removes the object at once, children included; Unity instead defers destruction to the
        /// end of the frame and calls OnDestroy, which this stub never calls.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj)
            {
                obj.Remove();
            }
        }

        public static void Destroy(Object obj, float t) => UnityHost.Schedule(null, t, () => Destroy(obj));

        /// <summary>Keeps the root of the object (or of the component's object) across single loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            // Climbs to the root and keeps it; Unity keeps only root objects and just warns when
            // given a child.
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            while (go.transform.parent != null)
            {
                go = go.transform.parent.gameObject;
            }
            go.kept = true;
        }

        internal virtual void Remove() => destroyed = true;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            UnityHost.objects.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only wakes the tree; unlike Unity, no OnEnable or OnDisable is sent.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            WakeTree();
        }

        /// <summary>Runs Awake on the components that have not had it, in this object and its active children.</summary>
        internal void WakeTree()
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components.ToArray())
            {
                c.Wake();
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.WakeTree();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeInHierarchy)
            {
                component.Wake();
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>The object itself comes first, then its children, depth first.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
        {
            List<T> found = new List<T>();
            Collect(found, includeInactive);
            return found.ToArray();
        }

        void Collect<T>(List<T> found, bool includeInactive) where T : Component
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Collect(found, includeInactive);
            }
        }

        /// <summary>
        /// Matches the whole name only; Unity's Find also accepts a path with slashes.
        /// </summary>
        public static GameObject Find(string name) => UnityHost.objects.Find(o => o.activeInHierarchy && o.name == name);

        public static GameObject FindWithTag(string tag) => UnityHost.objects.Find(o => o.activeInHierarchy && o.tag == tag);

        internal override void Remove()
        {
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Remove();
            }
            transform.parent?.children.Remove(transform);
            UnityHost.objects.Remove(this);
            base.Remove();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal override bool alive => !destroyed && !gameObject.destroyed;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal virtual void Wake()
        {
        }

        internal override void Remove()
        {
            gameObject.components.Remove(this);
            base.Remove();
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent => parentTransform;

        public void SetParent(Transform p)
        {
            parentTransform?.children.Remove(this);
            parentTransform = p;
            p?.children.Add(this);
            gameObject.WakeTree();
        }

        /// <summary>Looks among the direct children, inactive ones too.</summary>
        public Transform Find(string n) => children.Find(c => c.name == n);
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// Awake, Start and OnApplicationQuit are found by name, private or public. Start runs on the
    /// next frame, as a coroutine when it returns IEnumerator.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        bool awoken;

        internal override void Wake()
        {
            if (awoken)
            {
                return;
            }
            awoken = true;
            SendMessage("Awake");
            UnityHost.starting.Add(this);
        }

        internal void SendStart()
        {
            if (SendMessage("Start") is IEnumerator routine)
            {
                StartCoroutine(routine);
            }
        }

        internal object SendMessage(string methodName)
        {
            for (Type t = GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    try
                    {
                        return m.Invoke(this, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        // Rethrows the exception to the caller with its original stack; Unity logs
                        // exceptions from Awake and Start and carries on.
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
            }
            return null;
        }

        /// <summary>Calls the named method once time seconds of scaled time have passed.</summary>
        public void Invoke(string methodName, float time) => UnityHost.Schedule(this, time, () => SendMessage(methodName), methodName);

        /// <summary>Drops the pending Invoke calls of the named method.</summary>
        public void CancelInvoke(string methodName) => UnityHost.timers.RemoveAll(t => t.owner == this && t.method == methodName);

        /// <summary>Runs the routine to its first yield at once.</summary>
        public void StartCoroutine(IEnumerator routine) => UnityHost.Step(this, routine);

        public void StopAllCoroutines() => UnityHost.timers.RemoveAll(t => t.owner == this && t.routine != null);

        public static void print(object message) => Debug.Log(message);
    }
}
