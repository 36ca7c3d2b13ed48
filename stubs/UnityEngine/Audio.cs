// Stands in for the game engine's runtime API (UnityEngine): audio and lights, kept as inert state;
// a clip keeps its samples, and the device's microphone is a plain stand-in that hears a steady
// tone (a 440 Hz sine at half volume) for as long as it records.
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        float[] data = new float[0];
        float lengthSet = -1f;

        public int samples { get { return channels > 0 ? data.Length / channels : 0; } }
        public int channels { get; private set; } = 1;
        public int frequency { get; private set; }
        // Seconds: the samples at the clip's frequency, unless set.
        public float length { get { return lengthSet >= 0f ? lengthSet : frequency > 0 ? (float)samples / frequency : 0f; } set { lengthSet = value; } }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.channels = channels;
            clip.frequency = frequency;
            clip.data = new float[lengthSamples * channels];
            return clip;
        }

        // The clip's samples from offsetSamples on, as many as data holds.
        public bool GetData(float[] data, int offsetSamples)
        {
            Array.Copy(this.data, offsetSamples * channels, data, 0, Math.Min(data.Length, this.data.Length - offsetSamples * channels));
            return true;
        }

        public bool SetData(float[] data, int offsetSamples)
        {
            Array.Copy(data, 0, this.data, offsetSamples * channels, Math.Min(data.Length, this.data.Length - offsetSamples * channels));
            return true;
        }
    }

    // The one microphone: Start gives the clip it records into (lengthSec long at frequency), and
    // the tone heard since Start (in game time) goes into it as it is asked for.
    public static class Microphone
    {
        static AudioClip clip;
        static float started;

        public static string[] devices { get { return new[] { "Microphone" }; } }

        public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
        {
            clip = AudioClip.Create("Microphone", lengthSec * frequency, 1, frequency, false);
            started = Time.realtimeSinceStartup;
            return clip;
        }

        public static bool IsRecording(string deviceName) { return clip != null; }

        // The samples recorded so far, which the clip then holds.
        public static int GetPosition(string deviceName)
        {
            if (clip == null) return 0;
            int heard = Math.Min(clip.samples, (int)((Time.realtimeSinceStartup - started) * clip.frequency));
            float[] tone = new float[heard];
            for (int i = 0; i < heard; i++) tone[i] = 0.5f * Mathf.Sin(2f * Mathf.PI * 440f * i / clip.frequency);
            clip.SetData(tone, 0);
            return heard;
        }

        public static void End(string deviceName) { clip = null; }
    }

    public sealed class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get; private set; }
        public float time { get; set; }

        public void Play() { isPlaying = clip != null; }
        public void Play(ulong delay) { Play(); }
        public void PlayOneShot(AudioClip clip) { }
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
    }

    public sealed class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public sealed class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public LightShadows shadows { get; set; }
        public int cullingMask { get; set; } = -1;
        public LightRenderMode renderMode { get; set; }
    }

    public enum LightType
    {
        Spot,
        Directional,
        Point,
        Area
    }

    public enum LightRenderMode
    {
        Auto,
        ForcePixel,
        ForceVertex
    }

    public enum LightShadows
    {
        None,
        Hard,
        Soft
    }
}
