/*
 * Stand-in for the engine's player loop, time and application (UnityEngine): the host registers a
 * builder for each scene name and steps the frames; the scripts see Time, Application and
 * AsyncOperation as they would in the engine. EngineHost is the stand-in's own door for the host.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        /// <summary>The fixed length of one frame, in unscaled seconds.</summary>
        public const float frameTime = 0.02f;
        /// <summary>Runs at the end of every frame, after the scripts' updates (tweens hook in here).</summary>
        public static event Action lateUpdate;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(MonoBehaviour owner, float due, Action action)> timers = new List<(MonoBehaviour, float, Action)>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static bool loading;
        internal static string sceneName;
        static string pending;
        static AsyncOperation pendingOperation;
        static float fixedTime;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        internal static AsyncOperation Load(string name)
        {
            pending = name;
            return pendingOperation = new AsyncOperation();
        }

        /// <summary>One frame: a pending scene load, Start, FixedUpdate and physics, Update, coroutines, timers.</summary>
        public static void Step()
        {
            if (pending != null) LoadPending();
            Time.frameCount++;
            Time.unscaledDeltaTime = frameTime;
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            StartPending();
            for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
            {
                Each("FixedUpdate");
                Physics.Simulate(Time.fixedDeltaTime);
                StartPending();
            }
            Each("Update");
            foreach (var coroutine in coroutines.ToList())
                if (coroutines.Contains(coroutine) && coroutine.frame < Time.frameCount
                    && !(coroutine.routine.Current is AsyncOperation operation && !operation.isDone))
                    Advance(coroutine);
            foreach (var timer in timers.Where(t => t.due <= Time.time).ToList())
                if (timers.Remove(timer)) timer.action();
            lateUpdate?.Invoke();
        }

        /// <summary>Runs that many seconds of frames.</summary>
        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / frameTime); i > 0; i--) Step();
        }

        static void Each(string message)
        {
            foreach (var behaviour in behaviours.ToList())
                if (behaviour.enabledNow && behaviour.started) behaviour.Send(message);
        }

        static void StartPending()
        {
            List<MonoBehaviour> waiting;
            while ((waiting = behaviours.Where(b => b.enabledNow && !b.started).ToList()).Count > 0)
                foreach (var behaviour in waiting) behaviour.TryStart();
        }

        static void LoadPending()
        {
            var name = pending;
            pending = null;
            foreach (var o in objects.ToList()) o.Unload();
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            timers.Clear();
            Physics.Clear();
            sceneName = name;
            loading = true;
            try
            {
                scenes[name]();
            }
            finally
            {
                loading = false;
            }
            foreach (var o in objects.ToList()) o.Refresh(false);
            pendingOperation.isDone = true;
        }

        internal static void Advance(Coroutine coroutine)
        {
            coroutine.frame = Time.frameCount;
            if (!coroutine.routine.MoveNext()) coroutines.Remove(coroutine);
        }

        internal static void Later(float delay, Action action, MonoBehaviour owner = null) =>
            timers.Add((owner, Time.time + delay, action));

        /// <summary>A disabled script's coroutines and invokes end.</summary>
        internal static void Stop(MonoBehaviour owner)
        {
            coroutines.RemoveAll(c => c.owner == owner);
            timers.RemoveAll(t => t.owner == owner);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
        public static float fixedDeltaTime = 0.02f;
    }

    public class AsyncOperation
    {
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        /// <summary>Raised by Quit; the host ends the program.</summary>
        public static event Action quitting;

        /// <summary>The folder Data beside the program, where the bundled assets lie.</summary>
        public static string dataPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>The folder Persistent beside the program, which later runs keep.</summary>
        public static string persistentDataPath =>
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Persistent")).FullName;

        public static string loadedLevelName => EngineHost.sceneName;

        /// <summary>The scene of that name replaces the loaded one at the start of the next frame.</summary>
        public static void LoadLevel(string name) => EngineHost.Load(name);

        public static AsyncOperation LoadLevelAsync(string name) => EngineHost.Load(name);

        public static void Quit() => quitting?.Invoke();
    }
}
