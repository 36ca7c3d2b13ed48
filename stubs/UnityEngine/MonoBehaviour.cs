// Stands in for the game engine's runtime API (UnityEngine): script behaviours, their messages, invokes and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        internal bool awoken;
        internal bool running;
        internal bool started;

        public bool useGUILayout { get; set; }

        public static void print(object message) { Debug.Log(message); }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            Dictionary<string, MethodInfo> byName;
            if (!methods.TryGetValue(type, out byName)) methods[type] = byName = new Dictionary<string, MethodInfo>();
            MethodInfo found;
            if (byName.TryGetValue(name, out found)) return found;
            for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition) { found = m; break; }
            byName[name] = found;
            return found;
        }

        // Calls a message method by name; a method that returns an enumerator runs as a coroutine.
        internal bool CallMessage(string methodName, object value, bool asCoroutine)
        {
            MethodInfo method = FindMethod(GetType(), methodName);
            if (method == null) return false;
            ParameterInfo[] parameters = method.GetParameters();
            // Of a method's overloads, the engine calls the one whose parameter takes the value.
            if (value != null && parameters.Length == 1 && !parameters[0].ParameterType.IsInstanceOfType(value))
            {
                method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { value.GetType() }, null) ?? method;
                parameters = method.GetParameters();
            }
            object[] arguments = null;
            if (parameters.Length == 1)
            {
                Type type = parameters[0].ParameterType;
                arguments = new object[] { value == null && type.IsValueType ? Activator.CreateInstance(type) : value };
            }
            try
            {
                object result = method.Invoke(this, arguments);
                if (asCoroutine && result is IEnumerator) StartCoroutine((IEnumerator)result);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return true;
        }

        // Brings the behaviour in step with its object's state: Awake once, then OnEnable/OnDisable.
        internal void Refresh()
        {
            if (destroyed) return;
            if (!awoken && gameObjectValue.Live)
            {
                awoken = true;
                CallMessage("Awake", null, false);
            }
            bool run = !destroyed && awoken && enabledValue && gameObjectValue.Live;
            if (run && !running)
            {
                running = true;
                CallMessage("OnEnable", null, false);
            }
            else if (!run && running)
            {
                running = false;
                CallMessage("OnDisable", null, false);
            }
            if (!gameObjectValue.Live) StopAllCoroutines();
        }

        internal void Shutdown()
        {
            if (running)
            {
                running = false;
                CallMessage("OnDisable", null, false);
            }
            if (awoken) CallMessage("OnDestroy", null, false);
            StopAllCoroutines();
            CancelInvoke();
        }

        public void Invoke(string methodName, float time) { FrameLoop.invokes.Add(new FrameLoop.InvokeCall(this, methodName, Time.time + time, 0f)); }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            FrameLoop.invokes.Add(new FrameLoop.InvokeCall(this, methodName, Time.time + time, repeatRate));
        }

        public void CancelInvoke() { FrameLoop.invokes.RemoveAll(call => call.target == this); }
        public void CancelInvoke(string methodName) { FrameLoop.invokes.RemoveAll(call => call.target == this && call.methodName == methodName); }
        public bool IsInvoking() { return FrameLoop.invokes.Exists(call => call.target == this); }
        public bool IsInvoking(string methodName) { return FrameLoop.invokes.Exists(call => call.target == this && call.methodName == methodName); }

        public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo method = FindMethod(GetType(), methodName);
            if (method == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            object[] arguments = method.GetParameters().Length == 1 ? new object[] { value } : null;
            return StartCoroutine((IEnumerator)method.Invoke(this, arguments), methodName);
        }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!gameObjectValue.Live)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            Coroutine coroutine = new Coroutine(this, routine, methodName);
            FrameLoop.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopCoroutine(string methodName) { Stop(c => c.methodName == methodName); }
        public void StopCoroutine(IEnumerator routine) { Stop(c => c.routine == routine); }
        public void StopCoroutine(Coroutine routine) { Stop(c => c == routine); }
        public void StopAllCoroutines() { Stop(c => true); }

        void Stop(Predicate<Coroutine> match)
        {
            foreach (Coroutine c in FrameLoop.coroutines)
                if (c.owner == (object)this && match(c)) c.done = true;
        }
    }

    public class YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal readonly string methodName;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        object waitingFor;
        int yieldFrame;
        float resumeTime;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            this.owner = owner;
            this.routine = routine;
            this.methodName = methodName;
            stack.Push(routine);
        }

        // Whether what it waits for has come; end-of-frame waits come only in the end-of-frame pass.
        internal bool Ready(bool endOfFrame)
        {
            if (done) return false;
            if (waitingFor is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame || Time.frameCount <= yieldFrame) return false;
            if (waitingFor is WaitForSeconds) return Time.time >= resumeTime;
            if (waitingFor is Coroutine) return ((Coroutine)waitingFor).done;
            if (waitingFor is WWW) return ((WWW)waitingFor).isDone;
            if (waitingFor is AsyncOperation) return ((AsyncOperation)waitingFor).isDone;
            // Anything else, including WaitForFixedUpdate and null, resumes on any later frame.
            // This stub has no fixed-step pass, unlike Unity, where WaitForFixedUpdate resumes
            // after the physics update.
            return true;
        }

        // Runs the coroutine on to its next wait; a yielded enumerator runs nested inside it.
        internal void Step()
        {
            while (!done)
            {
                IEnumerator top = stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    done = true;
                    return;
                }
                if (done) return;
                if (!moved)
                {
                    stack.Pop();
                    if (stack.Count == 0)
                    {
                        done = true;
                        // The engine goes on with a coroutine that waits for this one in the same frame.
                        foreach (Coroutine waiting in FrameLoop.coroutines.ToArray())
                            if (waiting.waitingFor == this && !waiting.done) waiting.Step();
                    }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator)
                {
                    stack.Push((IEnumerator)current);
                    continue;
                }
                // A coroutine that has already ended is no wait: the engine goes on at once.
                if (current is Coroutine && ((Coroutine)current).done) continue;
                waitingFor = current;
                yieldFrame = Time.frameCount;
                if (current is WaitForSeconds) resumeTime = Time.time + ((WaitForSeconds)current).seconds;
                return;
            }
        }
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// This stub always reports the operation as done, with progress 1. In Unity, isDone and
        /// progress follow the loading work as it happens.
        /// </summary>
        public bool isDone { get { return true; } }
        public float progress { get { return 1f; } }
        public int priority { get; set; }
        public bool allowSceneActivation { get; set; }
    }
}
