// Stand-in for the Unity engine, not Unity's code: its host part (class Engine, which runs the
// frames, timers, coroutines and scene loads) and the core objects that the scripts use. Nothing
// is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // The build's scene names by build index, and the callback that builds a scene's objects.
        public static string[] Scenes = new string[0];
        public static Action<int> OnSceneLoad;
        public static bool QuitAsked;
        public static string OpenedURL;
        public static readonly List<string> AdsShown = new List<string>();

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly List<Object> Dying = new List<Object>();
        internal static int ActiveScene, Frame, SceneToLoad = -1;
        internal static double Now;
        static readonly List<Timer> timers = new List<Timer>();

        class Timer
        {
            public Object Owner;
            public double Due;
            public int Frame;
            public Action Run;
            public string Name;
        }

        public static void Reset()
        {
            Objects.Clear();
            Dying.Clear();
            timers.Clear();
            ActiveScene = Frame = 0;
            SceneToLoad = -1;
            Now = 0;
            Time.timeScale = 1;
            PlayerPrefs.values.Clear();
            AdsShown.Clear();
            QuitAsked = false;
            OpenedURL = null;
        }

        public static void Run(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / 0.02); i++)
            {
                Step();
            }
        }

        public static void Step(float deltaTime = 0.02f)
        {
            Frame++;
            Time.deltaTime = deltaTime * Time.timeScale;
            Now += Time.deltaTime;
            foreach (var b in Live<MonoBehaviour>().Where(b => b.enabled && !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in Live<MonoBehaviour>().Where(b => b.enabled))
            {
                Send(b, "Update");
            }
            foreach (var t in timers.ToArray())
            {
                if (Frame > t.Frame && Now >= t.Due - 1e-4)
                {
                    timers.Remove(t);
                    if (t.Owner == null || t.Owner)
                    {
                        Call(t.Run);
                    }
                }
            }
            foreach (var agent in Live<AI.NavMeshAgent>().Where(a => a.enabled))
            {
                agent.Move();
            }
            foreach (var b in Live<MonoBehaviour>().Where(b => b.enabled))
            {
                Send(b, "OnGUI");
            }
            foreach (var o in Dying.ToArray())
            {
                Kill(o);
            }
            Dying.Clear();
            if (SceneToLoad >= 0)
            {
                int index = SceneToLoad;
                SceneToLoad = -1;
                Objects.ToList().ForEach(Kill);
                ActiveScene = index;
                OnSceneLoad?.Invoke(index);
            }
        }

        // The components on active objects, as a snapshot.
        internal static T[] Live<T>()
        {
            // Only activeSelf is checked: a component whose own object is active but whose parent
            // is not still gets Start and Update and is found, where Unity leaves objects inactive
            // in the hierarchy out.
            return Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
        }

        internal static void Schedule(Object owner, float seconds, Action run, string name = null)
        {
            timers.Add(new Timer { Owner = owner, Due = Now + seconds, Frame = Frame, Run = run, Name = name });
        }

        internal static void Cancel(Object owner, string name)
        {
            timers.RemoveAll(t => ReferenceEquals(t.Owner, owner) && t.Name == name);
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            bool more = false;
            Call(() => more = routine.MoveNext());
            if (more)
            {
                var wait = routine.Current as WaitForSeconds;
                Schedule(owner, wait == null ? 0 : wait.seconds, () => Resume(owner, routine));
            }
        }

        internal static object Send(object target, string method)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            object result = null;
            if (m == null && method != "Start" && method != "Update" && method != "OnGUI")
            {
                Console.WriteLine(target.GetType().Name + " has no method " + method);
            }
            else if (m != null)
            {
                Call(() => result = m.Invoke(target, null));
            }
            return result;
        }

        // An exception in a script is printed and the frame goes on, as Unity logs it.
        static void Call(Action run)
        {
            try
            {
                run();
            }
            catch (Exception e)
            {
                Console.WriteLine(e is TargetInvocationException ? e.InnerException : e);
            }
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            var go = o as GameObject;
            var component = o as Component;
            if (go != null)
            {
                Objects.Remove(go);
                go.components.ForEach(c => c.destroyed = true);
                go.transform.children.ForEach(c => Kill(c.gameObject));
            }
            else if (component != null)
            {
                component.gameObject.components.Remove(component);
            }
        }
    }

    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            if (t > 0)
            {
                Engine.Schedule(null, t, () => Engine.Dying.Add(obj));
            }
            else
            {
                Engine.Dying.Add(obj);
            }
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Live<T>().FirstOrDefault();
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var found = Engine.Live<Component>().Where(type.IsInstanceOfType).ToArray();
            var array = Array.CreateInstance(type, found.Length);
            Array.Copy(found, array, found.Length);
            return (Object[])array;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.Objects.Add(this);
        }

        public Transform transform => components.OfType<Transform>().First();
        public GameObject gameObject => this;
        public bool activeSelf => active;

        /// <summary>
        /// Only the flag changes; Unity would also send OnEnable or OnDisable to the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// No Awake or OnEnable is sent here, where Unity sends Awake at once; Start waits for the
        /// next Step.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        /// <summary>
        /// A tag never declared simply matches nothing and gives null here, where Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.Objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Inactive children are searched too, where Unity skips them unless asked to include them.
        /// </summary>
        public T GetComponentInChildren<T>()
        {
            T own = GetComponent<T>();
            return own != null ? own : transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Schedule(this, time, () => Engine.Send(this, methodName), methodName);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.Cancel(this, methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
            return new Coroutine();
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine((IEnumerator)Engine.Send(this, methodName));
        }
    }

    public class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value.x, value.y, value.z); }
        public Vector3 forward => rotation * Vector3.forward;

        /// <summary>
        /// Only adds this transform to the parent's list: unlike Unity, it is not taken off an old
        /// parent's list and keeps no link to its parent.
        /// </summary>
        public void SetParent(Transform parent)
        {
            parent.children.Add(this);
        }

        public void LookAt(Transform target)
        {
            rotation = Quaternion.LookRotation(target.position - position);
        }

        public Vector3 TransformDirection(Vector3 direction)
        {
            return rotation * direction;
        }

        public Vector3 TransformDirection(float x, float y, float z)
        {
            return rotation * new Vector3(x, y, z);
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = new Quaternion { q = turn.q * rotation.q };
        }
    }
}
