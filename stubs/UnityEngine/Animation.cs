// Stands in for the game engine's runtime API (UnityEngine): animation, kept as state (Play records the clip); curves evaluate for real.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class AnimationClip : Object
    {
        /// <summary>
        /// Settable here and 1 by default; in Unity a clip's length is read-only and follows from
        /// its curves.
        /// </summary>
        public float length { get; set; } = 1f;
        public float frameRate { get; set; } = 30f;
        public WrapMode wrapMode { get; set; }
        public AnimationEvent[] events { get { return eventList.ToArray(); } }

        readonly List<AnimationEvent> eventList = new List<AnimationEvent>();

        public void AddEvent(AnimationEvent evt) { eventList.Add(evt); }
    }

    public sealed class AnimationEvent
    {
        public string functionName { get; set; }
        public float time { get; set; }
        public float floatParameter { get; set; }
        public int intParameter { get; set; }
        public string stringParameter { get; set; }
        public Object objectReferenceParameter { get; set; }
    }

    public sealed class AnimationState
    {
        internal AnimationState(string name, AnimationClip clip) { this.name = name; this.clip = clip; }

        public string name { get; set; }
        public AnimationClip clip { get; private set; }
        public bool enabled { get; set; }
        public float time { get; set; }
        public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
        public float speed { get; set; } = 1f;
        public float weight { get; set; } = 1f;
        public float length { get { return clip != null ? clip.length : 0f; } }
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
    }

    public sealed class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> states = new List<AnimationState>();
        AnimationState playing;

        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public AnimationCullingType cullingType { get; set; }
        public WrapMode wrapMode { get; set; }
        public bool isPlaying { get { return playing != null; } }

        public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

        public int GetClipCount() { return states.Count; }
        public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s != null ? s.clip : null; }

        public void AddClip(AnimationClip clip, string newName)
        {
            RemoveClip(newName);
            states.Add(new AnimationState(newName, clip));
        }

        public void RemoveClip(string clipName) { states.RemoveAll(s => s.name == clipName); }

        public bool Play() { return Play(clip != null ? clip.name : states.Count > 0 ? states[0].name : null, PlayMode.StopSameLayer); }
        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }
        public bool Play(PlayMode mode) { return Play(); }

        // Records the clip as playing; without a frame-accurate animator it stops after its length.
        public bool Play(string animation, PlayMode mode)
        {
            AnimationState state = animation != null ? this[animation] : null;
            // An unknown name gets a new state with no clip, and true is returned; Unity returns
            // false and logs that the state could not be found.
            if (state == null)
            {
                if (animation == null) return false;
                state = new AnimationState(animation, null);
                states.Add(state);
            }
            if (playing != null) playing.enabled = false;
            playing = state;
            state.enabled = true;
            // Nothing in this stub advances time or ends a state, so isPlaying stays true until
            // Stop; Unity stops a non-looping clip at its end.
            state.time = 0f;
            return true;
        }

        public void CrossFade(string animation) { Play(animation); }
        /// <summary>
        /// The fade length is ignored and the switch is instant; Unity blends the weights over
        /// fadeLength seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
        /// <summary>
        /// Plays at once rather than after the current clip as in Unity, and returns the shared
        /// state instead of a queued copy.
        /// </summary>
        public AnimationState PlayQueued(string animation) { Play(animation); return playing; }
        public AnimationState PlayQueued(string animation, QueueMode queue) { Play(animation); return playing; }
        public bool IsPlaying(string name) { return playing != null && playing.name == name; }
        /// <summary>
        /// Does nothing; Unity's Sample applies the current state to the object at once.
        /// </summary>
        public void Sample() { }

        public void Stop()
        {
            if (playing != null) playing.enabled = false;
            playing = null;
        }

        public void Stop(string name) { if (IsPlaying(name)) Stop(); }
        public void Rewind() { if (playing != null) playing.time = 0f; }
        public void Rewind(string name) { AnimationState s = this[name]; if (s != null) s.time = 0f; }
    }

    public enum WrapMode
    {
        Once = 1,
        Loop = 2,
        PingPong = 4,
        Default = 0,
        ClampForever = 8,
        Clamp = 1
    }

    public enum AnimationCullingType
    {
        AlwaysAnimate,
        BasedOnRenderers
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }

    public struct Keyframe
    {
        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            tangentMode = 0;
        }

        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public int tangentMode { get; set; }
    }

    [Serializable]
    public sealed class AnimationCurve
    {
        List<Keyframe> keyList = new List<Keyframe>();

        public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

        public AnimationCurve() { }

        public Keyframe[] keys
        {
            get { return keyList.ToArray(); }
            set { keyList = new List<Keyframe>(value ?? new Keyframe[0]); keyList.Sort((a, b) => a.time.CompareTo(b.time)); }
        }

        public int length { get { return keyList.Count; } }
        public Keyframe this[int index] { get { return keyList[index]; } }
        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }

        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }

        public int AddKey(Keyframe key)
        {
            int index = keyList.FindIndex(k => k.time >= key.time);
            if (index >= 0 && keyList[index].time == key.time) return -1;
            if (index < 0) index = keyList.Count;
            keyList.Insert(index, key);
            return index;
        }

        public void RemoveKey(int index) { keyList.RemoveAt(index); }

        // Hermite interpolation between the keys, clamped at the ends.
        public float Evaluate(float time)
        {
            if (keyList.Count == 0) return 0f;
            // preWrapMode and postWrapMode are ignored, so times outside the keys clamp to the end
            // values; Unity honors Loop and PingPong there.
            if (time <= keyList[0].time) return keyList[0].value;
            Keyframe last = keyList[keyList.Count - 1];
            if (time >= last.time) return last.value;
            int i = 1;
            while (keyList[i].time < time) i++;
            Keyframe a = keyList[i - 1], b = keyList[i];
            float dt = b.time - a.time;
            float t = (time - a.time) / dt;
            float t2 = t * t, t3 = t2 * t;
            float m0 = a.outTangent * dt, m1 = b.inTangent * dt;
            if (float.IsInfinity(m0) || float.IsInfinity(m1)) return a.value;
            return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * m0 + (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * m1;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }
    }
}
