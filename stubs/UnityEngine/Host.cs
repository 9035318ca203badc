// Stand-in for the Unity engine's player loop, for the host that runs the game here: it runs one
// frame of simulated game time, holds keys, and builds a scene again through a registered builder.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        internal static string activescene;
        internal static double time;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        /// <summary>
        /// Set by Application.Quit: the host ends.
        /// </summary>
        public static bool quit;

        /// <summary>
        /// Coroutines waiting to be resumed.
        /// </summary>
        public static int pending
        {
            get { return coroutines.Count; }
        }

        public static void Hold(KeyCode key, bool down)
        {
            if (down) held.Add(key); else held.Remove(key);
        }

        public static void Register(string name, Action build)
        {
            builders[name] = build;
        }

        /// <summary>
        /// An object that a field can point at without it being in the scene; only its clones are.
        /// </summary>
        public static GameObject Prefab(string name)
        {
            GameObject go = new GameObject(name);
            scene.Remove(go);
            return go;
        }

        /// <summary>
        /// Starts afresh: an empty scene, no saved settings, no time passed, time running.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject go in scene.ToArray())
            {
                Object.Destroy(go);
            }
            behaviours.Clear();
            coroutines.Clear();
            held.Clear();
            builders.Clear();
            PlayerPrefs.prefs.Clear();
            time = 0;
            Time.timeScale = 1;
            quit = false;
        }

        /// <summary>
        /// One frame of the given length: Start where due, every active Update, then the coroutines
        /// whose wait is over in scaled game time.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            time += Time.deltaTime;
            behaviours.RemoveAll(b => b.destroyed);
            MonoBehaviour[] now = behaviours.ToArray();
            foreach (MonoBehaviour b in now)
            {
                if (!b.destroyed && !b.started && b.gameObject.activeSelf)
                {
                    b.started = true;
                    Send(b, "Start");
                }
            }
            foreach (MonoBehaviour b in now)
            {
                if (!b.destroyed && b.started && b.gameObject.activeSelf)
                {
                    Send(b, "Update");
                }
            }
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.owner.destroyed)
                {
                    coroutines.Remove(co);
                }
                else if (time >= co.resume - 1e-6)
                {
                    coroutines.Remove(co);
                    Resume(co);
                }
            }
        }

        /// <summary>
        /// Calls a Unity message (Start, Update, OnCollisionEnter2D, ...) if the component has it; an
        /// exception is logged and play goes on, as in Unity.
        /// </summary>
        public static void Send(Component c, string message, params object[] args)
        {
            MethodInfo m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                if (m != null) m.Invoke(c, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        internal static void Resume(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) return;
            }
            catch (Exception e)
            {
                Debug.Log(e);
                return;
            }
            WaitForSeconds wait = co.routine.Current as WaitForSeconds;
            co.resume = time + (wait == null ? 0 : wait.seconds);
            coroutines.Add(co);
        }

        internal static void Load(string name)
        {
            foreach (GameObject go in scene.ToArray())
            {
                if (!go.kept) Object.Destroy(go);
            }
            coroutines.RemoveAll(co => co.owner.destroyed);
            activescene = name;
            builders[name]();
        }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal double resume;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
