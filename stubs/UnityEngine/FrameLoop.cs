// Stands in for the Unity engine's player loop: the entry point of the example and the tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine.Networking;

namespace UnityEngine
{
    /// <summary>
    /// Each frame: Start() once for new components, Update() on all, then the waiting coroutines,
    /// then the deferred destroys. The clock moves in fixed steps, and not while a web request is
    /// in flight.
    /// </summary>
    public static class FrameLoop
    {
        public const double FrameTime = 1.0 / 30.0;

        sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
        }

        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> destroys = new List<Object>();

        public static double time { get; private set; }
        public static double deltaTime { get; private set; }

        /// <summary>True while a coroutine is waiting.</summary>
        public static bool busy => routines.Count > 0;

        /// <summary>Forgets every object, coroutine and key, and sets the clock back to 0.</summary>
        public static void Reset()
        {
            behaviours.Clear();
            started.Clear();
            routines.Clear();
            destroys.Clear();
            time = deltaTime = 0;
            Input.Reset();
            Application.quitRequested = false;
        }

        internal static void Register(MonoBehaviour b) => behaviours.Add(b);

        internal static void DeferDestroy(Object o) => destroys.Add(o);

        internal static void Report(Exception e) => Console.Error.WriteLine(e);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            if (Advance(r)) routines.Add(r);
            return new Coroutine();
        }

        static bool Advance(Routine r)
        {
            try
            {
                if (!r.body.MoveNext()) return false;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
            if (r.body.Current is WaitForSeconds w) r.resumeAt = time + w.seconds - 1e-9;
            return true;
        }

        static bool Ready(Routine r) => r.body.Current switch
        {
            WaitForSeconds _ => time >= r.resumeAt,
            AsyncOperation op => op.isDone,
            _ => true,
        };

        static void Call(MonoBehaviour b, string method)
        {
            for (Type t = b.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m == null) continue;
                try { m.Invoke(b, null); }
                catch (TargetInvocationException e) { Report(e.InnerException); }
                return;
            }
        }

        public static void Step()
        {
            Task[] pending = UnityWebRequest.Pending();
            if (pending.Length > 0)
            {
                Task.WaitAny(pending, 20);
                // The clock stands still while a request is pending, whereas Unity's time keeps
                // running during web requests.
                deltaTime = 0;
            }
            else
            {
                deltaTime = FrameTime;
                time += FrameTime;
            }
            Input.BeginFrame();
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                // Only Start and Update are called; Awake, OnEnable and the other Unity messages
                // never run in this loop.
                if (b.isActiveAndEnabled && started.Add(b)) Call(b, "Start");
            }
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.isActiveAndEnabled && started.Contains(b)) Call(b, "Update");
            }
            foreach (Routine r in routines.ToArray())
            {
                // A coroutine keeps running even if its owner was deactivated; Unity stops an
                // object's coroutines when its GameObject is deactivated.
                if (Ready(r) && !Advance(r)) routines.Remove(r);
            }
            foreach (Object o in destroys.ToArray())
            {
                // Only a destroyed GameObject is removed; a destroyed component stays registered,
                // while Unity's Destroy also removes a single component.
                if (o is GameObject go) Remove(go);
            }
            destroys.Clear();
        }

        static void Remove(GameObject go)
        {
            go.transform.SetParent(null);
            var gone = new HashSet<MonoBehaviour>();
            var stack = new Stack<Transform>();
            stack.Push(go.transform);
            while (stack.Count > 0)
            {
                Transform t = stack.Pop();
                foreach (Component c in t.gameObject.components)
                    if (c is MonoBehaviour b) gone.Add(b);
                foreach (Transform child in t.children) stack.Push(child);
            }
            behaviours.RemoveAll(gone.Contains);
            routines.RemoveAll(r => gone.Contains(r.owner));
        }

        /// <summary>Runs frames for the given seconds of the frame clock.</summary>
        public static void Run(double seconds)
        {
            double end = time + seconds - 1e-9;
            do Step(); while (time < end && !Application.quitRequested);
        }

        /// <summary>Runs at least one frame, then frames until no coroutine waits (or the clock
        /// has run the given seconds).</summary>
        public static void RunUntilIdle(double maxSeconds = 120)
        {
            double end = time + maxSeconds;
            do Step(); while (busy && time < end && !Application.quitRequested);
        }
    }
}
