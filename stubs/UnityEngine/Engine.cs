// Stand-in for the Unity engine's player loop: scene loading, the lifecycle messages (Awake,
// OnEnable, Start, Update, LateUpdate, OnDisable) in the engine's order, coroutines, invokes,
// tweens and Destroy. Not part of the engine's API: the example and the tests call it to load a
// scene and run frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int steppedFrame;
        }

        private class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double next;
            public float rate;
        }

        private const double Epsilon = 1e-6;
        internal static readonly List<GameObject> Objects = new List<GameObject>();
        private static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly List<Invocation> invocations = new List<Invocation>();
        private static readonly List<Object> destroyQueue = new List<Object>();
        private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        private static bool loading;
        internal static double time;
        internal static float deltaTime;
        internal static int frameCount;

        /// <summary>Set by Application.Quit: the player stops after this frame.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Unloads everything: the next scene starts from a fresh engine.</summary>
        public static void Reset()
        {
            foreach (MonoBehaviour script in scripts.ToList())
            {
                if (script.awoken && script.enabled && script.gameObject.activeInHierarchy) Send(script, "OnDisable");
            }
            foreach (GameObject go in Objects) go.destroyed = true;
            foreach (MonoBehaviour script in scripts) script.destroyed = true;
            Objects.Clear();
            scripts.Clear();
            routines.Clear();
            invocations.Clear();
            destroyQueue.Clear();
            DG.Tweening.TweenRunner.Clear();
            time = 0;
            deltaTime = 0;
            frameCount = 0;
            QuitRequested = false;
            loading = false;
            Input.Clear();
            PlayerPrefs.Unload();
        }

        /// <summary>While a scene loads, objects are built and their fields set; no message runs.</summary>
        public static void BeginLoad()
        {
            loading = true;
        }

        /// <summary>Ends the load: Awake then OnEnable for every script on an active object.</summary>
        public static void EndLoad()
        {
            loading = false;
            foreach (MonoBehaviour script in scripts.ToList())
            {
                if (script.gameObject.activeInHierarchy) Wake(script);
            }
        }

        /// <summary>One frame of the player loop.</summary>
        /// <param name="input">Runs where the engine handles input: after Start, before Update.</param>
        public static void Frame(float seconds = 0.05f, Action input = null)
        {
            frameCount++;
            deltaTime = seconds;
            time += seconds;
            List<MonoBehaviour> pending;
            while ((pending = scripts.Where(s => !s.started && Runs(s)).ToList()).Count > 0)
            {
                foreach (MonoBehaviour script in pending)
                {
                    if (script.started || !Runs(script)) continue;
                    script.started = true;
                    Send(script, "Start");
                }
            }
            if (input != null) Guard(input);
            foreach (MonoBehaviour script in scripts.ToList())
            {
                if (script.started && Runs(script)) Send(script, "Update");
            }
            RunInvokes();
            RunRoutines();
            DG.Tweening.TweenRunner.Update(seconds);
            foreach (MonoBehaviour script in scripts.ToList())
            {
                if (script.started && Runs(script)) Send(script, "LateUpdate");
            }
            foreach (Object o in destroyQueue.ToList()) Remove(o);
            destroyQueue.Clear();
            Input.EndFrame();
        }

        private static bool Runs(MonoBehaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }

        internal static void Added(Component component)
        {
            if (!(component is MonoBehaviour script)) return;
            scripts.Add(script);
            if (!loading && script.gameObject.activeInHierarchy) Wake(script);
        }

        private static void Wake(MonoBehaviour script)
        {
            if (!script.awoken)
            {
                script.awoken = true;
                Send(script, "Awake");
            }
            if (script.enabled && script.gameObject.activeInHierarchy) Send(script, "OnEnable");
        }

        internal static void ActiveChanged(GameObject root, bool nowActive)
        {
            if (loading) return;
            foreach (GameObject go in Subtree(root))
            {
                foreach (MonoBehaviour script in go.components.OfType<MonoBehaviour>().ToList())
                {
                    if (nowActive)
                    {
                        Wake(script);
                    }
                    else
                    {
                        if (script.enabled && script.awoken) Send(script, "OnDisable");
                        StopCoroutines(script);
                    }
                }
            }
        }

        /// <summary>The object and the descendants whose own flag lets the change reach them.</summary>
        private static IEnumerable<GameObject> Subtree(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform)
            {
                if (!child.gameObject.activeSelf) continue;
                foreach (GameObject inner in Subtree(child.gameObject)) yield return inner;
            }
        }

        internal static void EnabledChanged(MonoBehaviour script)
        {
            if (loading || !script.gameObject.activeInHierarchy) return;
            if (script.enabled) Wake(script);
            else if (script.awoken) Send(script, "OnDisable");
        }

        internal static void Destroy(Object o)
        {
            if (o && !destroyQueue.Contains(o)) destroyQueue.Add(o);
        }

        /// <summary>
        /// Destroyed scripts get OnDisable but are never sent OnDestroy in this stub, unlike Unity,
        /// which calls OnDestroy on each script it destroys.
        /// </summary>
        private static void Remove(Object o)
        {
            if (o is Component component)
            {
                if (component is MonoBehaviour script)
                {
                    if (Runs(script) && script.awoken) Send(script, "OnDisable");
                    StopCoroutines(script);
                    CancelInvoke(script);
                    scripts.Remove(script);
                }
                // Any component is removed here, the Transform included, with no check, unlike
                // Unity, which refuses to destroy a Transform and logs an error.
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
            else if (o is GameObject go)
            {
                go.SetActive(false);
                foreach (GameObject inner in All(go))
                {
                    inner.destroyed = true;
                    foreach (Component c in inner.components) c.destroyed = true;
                    Objects.Remove(inner);
                    scripts.RemoveAll(s => s.gameObject == inner);
                }
                go.transform.SetParent(null);
            }
        }

        private static IEnumerable<GameObject> All(GameObject go)
        {
            yield return go;
            foreach (Transform child in go.transform)
            {
                foreach (GameObject inner in All(child.gameObject)) yield return inner;
            }
        }

        /// <summary>Calls a message method, public or not, declared on the script's class or a base.</summary>
        internal static void Send(MonoBehaviour script, string name)
        {
            MethodInfo method = Find(script.GetType(), name);
            // A message method that returns IEnumerator, such as an IEnumerator Start, is only
            // called here, so its body never runs, unlike Unity, which starts it as a coroutine.
            if (method != null) Guard(() => method.Invoke(script, null));
        }

        private static MethodInfo Find(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }
            methods[(type, name)] = found;
            return found;
        }

        /// <summary>As in the engine, an exception in a script is logged and the frame goes on.</summary>
        private static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            Routine routine = new Routine { owner = owner, body = body };
            if (Step(routine)) routines.Add(routine);
            return new Coroutine();
        }

        /// <summary>Runs the routine to its next yield; false once it has ended.</summary>
        private static bool Step(Routine routine)
        {
            bool more = false;
            Guard(() => more = routine.body.MoveNext());
            if (!more) return false;
            routine.steppedFrame = frameCount;
            // Only WaitForSeconds delays a routine in this stub; any other yielded value, such as
            // a nested Coroutine or WaitForEndOfFrame, resumes on the next frame like a null
            // yield, unlike Unity, which waits for that instruction.
            routine.resumeAt = routine.body.Current is WaitForSeconds wait ? time + wait.seconds : time;
            return true;
        }

        private static void RunRoutines()
        {
            foreach (Routine routine in routines.ToList())
            {
                if (!routines.Contains(routine) || routine.steppedFrame == frameCount || time + Epsilon < routine.resumeAt) continue;
                if (!routine.owner || !routine.owner.gameObject.activeInHierarchy || !Step(routine)) routines.Remove(routine);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            routines.RemoveAll(r => r.owner == owner);
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string method, float delay, float rate)
        {
            invocations.Add(new Invocation { owner = owner, method = method, next = time + delay, rate = rate });
        }

        internal static void CancelInvoke(MonoBehaviour owner)
        {
            invocations.RemoveAll(i => i.owner == owner);
        }

        private static void RunInvokes()
        {
            foreach (Invocation invocation in invocations.ToList())
            {
                if (!invocations.Contains(invocation) || time + Epsilon < invocation.next) continue;
                invocation.next += invocation.rate;
                if (invocation.owner) Send(invocation.owner, invocation.method);
            }
        }
    }
}
