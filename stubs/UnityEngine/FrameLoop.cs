// Stands in for the game engine's runtime API (UnityEngine): the player's frame loop that drives the scene, for the start program and tests.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class FrameLoop
    {
        internal sealed class InvokeCall
        {
            internal readonly MonoBehaviour target;
            internal readonly string methodName;
            internal float time;
            internal readonly float repeatRate;

            internal InvokeCall(MonoBehaviour target, string methodName, float time, float repeatRate)
            {
                this.target = target;
                this.methodName = methodName;
                this.time = time;
                this.repeatRate = repeatRate;
            }
        }

        internal static readonly List<InvokeCall> invokes = new List<InvokeCall>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
        static string dataFolder;

        // Game time that one frame takes (unscaled).
        public static float FrameTime = 1f / 30f;

        // Set by Application.Quit.
        public static bool QuitRequested { get; internal set; }

        // Errors and exceptions logged so far.
        public static int ErrorCount { get; internal set; }

        // The folder that holds the game's data: PlayerPrefs, Application paths, Resources files.
        public static string DataFolder
        {
            get
            {
                if (dataFolder == null) DataFolder = Path.Combine(Directory.GetCurrentDirectory(), "data");
                return dataFolder;
            }
            set
            {
                dataFolder = Path.GetFullPath(value);
                Directory.CreateDirectory(dataFolder);
                PlayerPrefs.Reload();
            }
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count && !QuitRequested; i++) Frame();
        }

        // Runs frames until the given span of (unscaled) game time has passed.
        public static void RunFor(float seconds)
        {
            float end = Time.realtimeSinceStartup + seconds;
            while (Time.realtimeSinceStartup < end - FrameTime * 0.5f && !QuitRequested) Frame();
        }

        // Runs frames until the condition holds or the given span of game time has passed; tells which.
        public static bool RunUntil(Func<bool> condition, float seconds)
        {
            float end = Time.realtimeSinceStartup + seconds;
            while (!condition())
            {
                if (Time.realtimeSinceStartup >= end - FrameTime * 0.5f || QuitRequested) return false;
                Frame();
            }
            return true;
        }

        // One frame in the engine's order: Start, FixedUpdate, triggers, Update, invokes,
        // coroutines, LateUpdate, end-of-frame coroutines, destroys.
        public static void Frame()
        {
            WWW.FinishPending();
            Time.Advance(FrameTime);
            List<MonoBehaviour> behaviours = Behaviours();
            RunStarts(behaviours);
            Call(behaviours, "FixedUpdate");
            Physics.StepTriggers();
            Call(behaviours, "Update");
            foreach (InvokeCall call in invokes.ToArray())
            {
                if (call.time > Time.time || !invokes.Contains(call)) continue;
                if (call.repeatRate > 0f) call.time += call.repeatRate;
                else invokes.Remove(call);
                if (call.target.destroyed) invokes.Remove(call);
                else call.target.CallMessage(call.methodName, null, true);
            }
            StepCoroutines(false);
            Call(behaviours, "LateUpdate");
            StepCoroutines(true);
            foreach (KeyValuePair<Object, float> pair in destroys.ToArray())
                if (pair.Value <= Time.time)
                {
                    destroys.Remove(pair);
                    if (pair.Key) pair.Key.DestroyNow();
                }
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in GameObject.all.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
            return behaviours;
        }

        // The Start of each behaviour that has not started, which the engine calls before the
        // frame's updates, and so before the input that NGUI's camera reads in its Update.
        public static void RunStarts() { RunStarts(Behaviours()); }

        static void RunStarts(List<MonoBehaviour> behaviours)
        {
            foreach (MonoBehaviour b in behaviours)
                if (b.running && !b.started && !b.destroyed)
                {
                    b.started = true;
                    b.CallMessage("Start", null, true);
                }
        }

        static void Call(List<MonoBehaviour> behaviours, string methodName)
        {
            foreach (MonoBehaviour b in behaviours)
                if (b.running && b.started && !b.destroyed) b.CallMessage(methodName, null, false);
        }

        static void StepCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
                if (c.Ready(endOfFrame)) c.Step();
            coroutines.RemoveAll(c => c.done);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        // The scene's objects that have no parent.
        public static GameObject[] Roots()
        {
            return GameObject.all.FindAll(go => go.transform.parent == null).ToArray();
        }

        // The object at a path of names from a root ("UI Root/Camera/Window/Button"), active or not.
        public static GameObject Find(string path)
        {
            string[] parts = path.TrimStart('/').Split(new[] { '/' }, 2);
            foreach (GameObject root in Roots())
            {
                if (root.name != parts[0]) continue;
                if (parts.Length == 1) return root;
                Transform found = root.transform.Find(parts[1]);
                if (found != null) return found.gameObject;
            }
            return null;
        }

        public static string PathOf(GameObject go)
        {
            string path = go.name;
            for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
            return path;
        }

        // Destroys every object of the scene and starts time anew (between tests).
        public static void Reset()
        {
            foreach (GameObject root in Roots()) root.DestroyNow();
            invokes.Clear();
            coroutines.Clear();
            destroys.Clear();
            Time.Reset();
            QuitRequested = false;
            ErrorCount = 0;
        }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; } = FrameLoop.FrameTime;
        public static float unscaledDeltaTime { get; private set; } = FrameLoop.FrameTime;
        /// <summary>
        /// Returns deltaTime unchanged, where the engine's smoothDeltaTime is an average smoothed
        /// over recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float unscaledTime { get { return realtimeSinceStartup; } }
        /// <summary>
        /// Advances by exactly FrameTime each frame and never with the wall clock, where the
        /// engine's value is the real time since startup, so runs here see no real elapsed time.
        /// </summary>
        public static float realtimeSinceStartup { get; private set; }
        /// <summary>
        /// Equals time and is never reset, where the engine restarts it when a level loads.
        /// </summary>
        public static float timeSinceLevelLoad { get { return time; } }
        /// <summary>
        /// Equals time, where the engine advances fixedTime in steps of fixedDeltaTime.
        /// </summary>
        public static float fixedTime { get { return time; } }
        /// <summary>
        /// Stored but steps nothing: Frame calls FixedUpdate once per frame, where the engine calls
        /// it every fixedDeltaTime, zero or more times in a frame.
        /// </summary>
        public static float fixedDeltaTime { get; set; } = 0.02f;
        /// <summary>
        /// Stored but never applied: Advance does not cap deltaTime at this value, as the engine
        /// does.
        /// </summary>
        public static float maximumDeltaTime { get; set; } = 0.333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static int captureFramerate { get; set; }

        internal static void Advance(float frameTime)
        {
            frameCount++;
            unscaledDeltaTime = frameTime;
            deltaTime = frameTime * timeScale;
            time += deltaTime;
            realtimeSinceStartup += frameTime;
        }

        internal static void Reset()
        {
            time = 0f;
            realtimeSinceStartup = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Always true here, where the engine gives false in a non-development player build.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        public static void Log(object message) { Console.WriteLine(message); }
        public static void Log(object message, Object context) { Log(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogWarning(object message, Object context) { LogWarning(message); }
        public static void LogError(object message) { FrameLoop.ErrorCount++; Console.Error.WriteLine("Error: " + message); }
        public static void LogError(object message, Object context) { LogError(message); }
        public static void LogException(Exception exception) { FrameLoop.ErrorCount++; Console.Error.WriteLine(exception); }
        public static void LogException(Exception exception, Object context) { LogException(exception); }
        /// <summary>
        /// These draw calls and Break do nothing, where the engine draws lines in the editor's
        /// Scene view and Break pauses the editor.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void Break() { }
    }
}
