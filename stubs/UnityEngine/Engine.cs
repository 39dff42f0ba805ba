// Stand-in for the Unity engine's player loop (not the engine): the host API that play/ and the
// tests drive. Scenes are registered in build order, each with the code that builds it; frames
// run with a fixed time step; input lasts one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;

        public static readonly List<(string name, Action build)> Scenes = new();

        internal static readonly List<GameObject> live = new();
        internal static readonly HashSet<GameObject> doomed = new();
        static readonly List<Routine> routines = new();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new();
        internal static int loaded, pending = -1;
        static double time;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double ready;
        }

        // An object kept out of the scene, to be copied by Instantiate; it gets no messages itself.
        public static GameObject Prefab(string name) => new(name, false);

        // The newest live object of that name, or null.
        public static GameObject Find(string name) => live.FindLast(g => g.name == name);

        public static IEnumerable<T> All<T>() where T : Component =>
            live.Where(g => g.active).SelectMany(g => g.components.OfType<T>()).ToList();

        // Forgets every object, coroutine and input: a fresh start for the tests.
        public static void Reset()
        {
            foreach (var go in live.ToArray())
            {
                Kill(go);
            }
            routines.Clear();
            doomed.Clear();
            pending = -1;
            Input.Clear();
        }

        // Removes every object not kept by DontDestroyOnLoad and builds the scene.
        public static void Load(int index)
        {
            foreach (var go in live.ToArray())
            {
                if (go.transform.parent == null && !go.kept)
                {
                    Kill(go);
                }
            }
            loaded = index;
            Scenes[index].build();
        }

        public static void Run(float seconds)
        {
            for (var i = (int)Math.Round(seconds / FrameTime); i > 0; i--)
            {
                Step();
            }
        }

        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.mouseDown = true;
            Step();
        }

        public static void Touch(float x, float y)
        {
            Input.touch = new Touch { phase = TouchPhase.Began, position = new Vector3(x, y, 0) };
            Step();
        }

        public static void Key(KeyCode key)
        {
            Input.key = key;
            Step();
        }

        // One frame: physics, Update, coroutines, removals and a requested scene load; what is new
        // gets its Start before it meets either.
        public static void Step()
        {
            time += FrameTime;
            StartNew();
            var objects = live.Where(g => g.active).ToArray();
            foreach (var go in objects)
            {
                go.GetComponent<Rigidbody>()?.Move();
            }
            foreach (var go in objects)
            {
                foreach (var c in go.components.ToArray())
                {
                    Send(c, "Update");
                }
            }
            foreach (var r in routines.ToArray())
            {
                if (r.owner.gameObject.destroyed)
                {
                    routines.Remove(r);
                }
                else if (time >= r.ready)
                {
                    Resume(r);
                }
            }
            foreach (var go in doomed)
            {
                Kill(go);
            }
            doomed.Clear();
            Input.Clear();
            if (pending >= 0)
            {
                var index = pending;
                pending = -1;
                Load(index);
            }
            StartNew();
        }

        static void StartNew()
        {
            foreach (var go in live.Where(g => g.active).ToArray())
            {
                foreach (var c in go.components.ToArray())
                {
                    if (!c.started)
                    {
                        c.started = true;
                        Send(c, "Start");
                    }
                }
            }
        }

        internal static void Attach(GameObject go, Component c)
        {
            c.gameObject = go;
            go.components.Add(c);
            if (!go.prefab)
            {
                Send(c, "Awake");
            }
        }

        // A message by name, public or not; one that returns IEnumerator runs as a coroutine.
        internal static void Send(Component c, string name, object value = null)
        {
            var key = (c.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                methods[key] = method = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (method == null)
            {
                return;
            }
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            if (method.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine)
            {
                StartRoutine((MonoBehaviour)c, routine);
            }
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Resume(r);
        }

        static void Resume(Routine r)
        {
            if (!r.body.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.ready = r.body.Current is WaitForSeconds wait ? time + wait.seconds - 1e-6 : time + FrameTime / 2;
        }

        // A copy of the object, its components with their field values, and its children, in the scene.
        internal static GameObject Copy(GameObject original, Transform parent, List<GameObject> made)
        {
            var go = new GameObject(original.name) { tag = original.tag, active = original.active };
            made.Add(go);
            go.transform.position = original.transform.position;
            go.transform.rotation = original.transform.rotation;
            go.transform.parent = parent;
            foreach (var c in original.components)
            {
                var copy = (Component)Activator.CreateInstance(c.GetType());
                for (var t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                {
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        f.SetValue(copy, f.GetValue(c));
                    }
                }
                copy.gameObject = go;
                go.components.Add(copy);
            }
            foreach (var child in original.transform.children)
            {
                Copy(child.gameObject, go.transform, made);
            }
            return go;
        }

        static void Kill(GameObject go)
        {
            go.destroyed = true;
            live.Remove(go);
            go.transform.parent = null;
            foreach (var c in go.components)
            {
                c.destroyed = true;
            }
            foreach (var child in go.transform.children.ToArray())
            {
                Kill(child.gameObject);
            }
        }
    }
}
