// Stand-in for the Unity engine (not Unity): the player loop, scenes, messages and contacts, with the
// few hooks a host needs to build the scenes in code and drive the frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Call
        {
            public MonoBehaviour target;
            public string method;
            public float time;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Call> invokes = new List<Call>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string pending;
        static bool building;

        public static readonly SortedDictionary<string, int> prefs = new SortedDictionary<string, int>();
        public static string activeScene;
        public static bool quit;

        public static IEnumerable<GameObject> SceneObjects { get { return objects.ToArray(); } }

        public static void Register(string scene, Action build)
        {
            scenes[scene] = build;
        }

        /// <summary>Everything back to a new start: no scene, no prefs, no time, defaults.</summary>
        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            prefs.Clear();
            pending = null;
            activeScene = null;
            quit = false;
            Time.time = 0;
            Time.timeScale = 1;
            QualitySettings.SetQualityLevel(0);
            RenderSettings.skybox = null;
            AudioListener.pause = false;
            AndroidJavaObject.installedPackages.Clear();
            Debug.Flush();
        }

        /// <summary>Takes a built object and its children out of the scene: a prefab.</summary>
        public static GameObject Prefab(GameObject go)
        {
            Remove(go, false);
            return go;
        }

        internal static void Load(string scene)
        {
            if (!scenes.ContainsKey(scene))
            {
                Debug.LogError("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            pending = scene;
        }

        /// <summary>One frame: a pending scene load, Start, Update, then the Invokes that are due.</summary>
        public static void Frame(float seconds)
        {
            if (pending != null)
            {
                string scene = pending;
                pending = null;
                foreach (GameObject go in objects.ToArray())
                {
                    go.destroyed = true;
                }
                objects.Clear();
                invokes.Clear();
                building = true;
                scenes[scene]();
                building = false;
                activeScene = scene;
                Debug.Log("Scene loaded: " + scene);
                foreach (GameObject go in objects.ToArray())
                {
                    if (go.transform.parent == null)
                    {
                        Wake(go);
                    }
                }
            }
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour && Live((MonoBehaviour)c))
                    {
                        live.Add((MonoBehaviour)c);
                    }
                }
            }
            foreach (MonoBehaviour b in live)
            {
                if (!b.started && Live(b))
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in live)
            {
                if (Live(b))
                {
                    Send(b, "Update");
                }
            }
            for (Call due = invokes.Find(i => i.time <= Time.time); due != null; due = invokes.Find(i => i.time <= Time.time))
            {
                invokes.Remove(due);
                if (!due.target.gameObject.destroyed && !Send(due.target, due.method))
                {
                    Debug.LogError("Trying to Invoke method: " + due.target.GetType().Name + "." + due.method + " couldn't be called.");
                }
            }
            Debug.EndFrame();
        }

        static bool Live(MonoBehaviour b)
        {
            return b.awoken && b.enabled && !b.destroyed && b.gameObject.inScene && b.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// A contact between two objects: trigger messages where either collider is a trigger, else a
        /// collision. Inactive objects and disabled colliders make no contact.
        /// </summary>
        public static bool Contact(GameObject a, GameObject b, string phase)
        {
            Collider ca = a.GetComponent<Collider>();
            Collider cb = b.GetComponent<Collider>();
            // Unity reports contacts only when at least one of the two objects has a Rigidbody;
            // this stub checks for none, so two bare colliders touch here.
            if (ca == null || cb == null || !ca.enabled || !cb.enabled || !a.activeInHierarchy || !b.activeInHierarchy)
            {
                return false;
            }
            if (ca.isTrigger || cb.isTrigger)
            {
                Broadcast(a, "OnTrigger" + phase, cb);
                Broadcast(b, "OnTrigger" + phase, ca);
            }
            else if (phase == "Enter")
            {
                // This Collision carries only gameObject; Unity's also gives the other collider,
                // contact points and relative velocity.
                Broadcast(a, "OnCollisionEnter", new Collision { gameObject = b });
                Broadcast(b, "OnCollisionEnter", new Collision { gameObject = a });
            }
            return true;
        }

        static void Broadcast(GameObject go, string method, object arg)
        {
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour && c.awoken && !c.destroyed)
                {
                    Send((MonoBehaviour)c, method, arg);
                }
            }
        }

        /// <summary>Calls a message by name, public or private; an exception is logged and play goes on.</summary>
        public static bool Send(MonoBehaviour target, string method, params object[] args)
        {
            MethodInfo m = null;
            for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
            {
                foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (candidate.Name == method && candidate.GetParameters().Length == args.Length)
                    {
                        m = candidate;
                    }
                }
            }
            if (m == null)
            {
                return false;
            }
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Exception inner = e.InnerException;
                string at = inner.StackTrace == null ? "" : inner.StackTrace.Split('\n')[0].Trim();
                Debug.LogError(inner.GetType().Name + ": " + inner.Message + " " + at);
            }
            return true;
        }

        internal static void Wake(GameObject go)
        {
            if (building || !go.inScene || !go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.components.ToArray())
            {
                Wake(c);
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Wake(go.transform.GetChild(i).gameObject);
            }
        }

        internal static void Wake(Component c)
        {
            if (building || !c.gameObject.inScene || !c.gameObject.activeInHierarchy)
            {
                return;
            }
            AudioSource audio = c as AudioSource;
            if (audio != null && audio.playOnAwake && audio.enabled)
            {
                audio.Play();
            }
            if (!(c is MonoBehaviour))
            {
                return;
            }
            if (!c.awoken)
            {
                c.awoken = true;
                Send((MonoBehaviour)c, "Awake");
            }
            if (((MonoBehaviour)c).enabled)
            {
                Send((MonoBehaviour)c, "OnEnable");
            }
        }

        internal static GameObject Copy(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
            copy.tag = source.tag;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            copy.transform.SetParent(parent);
            copy.SetActive(source.activeSelf);
            foreach (Component c in source.components)
            {
                copy.components.Add(c.Copy(copy));
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                Copy(source.transform.GetChild(i).gameObject, copy.transform);
            }
            return copy;
        }

        internal static void Remove(GameObject go, bool destroy)
        {
            if (go == null)
            {
                return;
            }
            objects.Remove(go);
            go.inScene = false;
            go.destroyed |= destroy;
            for (int i = 0; i < go.transform.childCount; i++)
            {
                Remove(go.transform.GetChild(i).gameObject, destroy);
            }
        }
    }
}
