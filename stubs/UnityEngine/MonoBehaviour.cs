// Stand-in for Unity: the script base class and the player loop that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartRoutine(routine);
        }
    }

    internal static class PlayerLoop
    {
        class Routine
        {
            internal IEnumerator body;
            internal double wakeAt;
        }

        static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static double time;

        // Exceptions thrown by the scripts, logged as Unity logs them, while the game goes on.
        internal static readonly List<string> errors = new List<string>();

        internal static bool Waiting => routines.Count > 0;

        // A new start of the program: no scene, no time passed, the saved PlayerPrefs read again.
        internal static void Boot()
        {
            Unload();
            errors.Clear();
            time = 0;
            SceneManager.pending = null;
            Application.quitting = false;
            PlayerPrefs.Reload();
        }

        internal static void Add(MonoBehaviour script)
        {
            scripts.Add(script);
        }

        // Runs the routine at once up to its first yield.
        internal static void StartRoutine(IEnumerator body)
        {
            var routine = new Routine { body = body };
            if (Step(routine))
                routines.Add(routine);
        }

        // One frame: game time moves on to the first waiting coroutine; every Start not yet run
        // comes before the Updates, then the coroutines that are due resume; a scene load asked
        // for takes effect at the end, dropping the old scene and its coroutines. Returns the name
        // of the scene to build, or null.
        internal static string Frame()
        {
            if (routines.Count > 0)
                time = Math.Max(time, routines.Min(routine => routine.wakeAt));
            foreach (MonoBehaviour script in scripts.Where(started.Add).ToList())
                Call(script, "Start");
            foreach (MonoBehaviour script in scripts.ToList())
                Call(script, "Update");
            foreach (Routine routine in routines.Where(routine => routine.wakeAt <= time).ToList())
            {
                if (!Step(routine))
                    routines.Remove(routine);
            }
            string scene = SceneManager.pending;
            if (scene != null)
            {
                SceneManager.pending = null;
                Unload();
            }
            return scene;
        }

        // Drops the scene's scripts and their coroutines.
        static void Unload()
        {
            scripts.Clear();
            started.Clear();
            routines.Clear();
        }

        static bool Step(Routine routine)
        {
            try
            {
                if (!routine.body.MoveNext())
                    return false;
            }
            catch (Exception e)
            {
                Log(e);
                return false;
            }
            routine.wakeAt = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
            return true;
        }

        static void Call(MonoBehaviour script, string message)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Log(e.InnerException);
            }
        }

        internal static void Log(Exception e)
        {
            errors.Add(e.GetType().Name + ": " + e.Message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static string pending;

        public static void LoadScene(string sceneName)
        {
            pending = sceneName;
        }
    }
}
