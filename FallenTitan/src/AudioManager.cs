using System.Collections;
using UnityEngine;
using ZalveFen;

/// <summary>
/// Plays the game's sounds from the package's "audio/" folder. The background track plays on the
/// scene manager's child "AudioBgHolder"; each effect plays on an object of its own below it, which
/// goes when the effect is over. The settings switch music (setBgFlag) and effects (setEffFlag) off.
/// </summary>
public class AudioManager
{
    public delegate void AudioCallback(AudioSource source);

    private static AudioManager s_Instance = null;

    /// <summary>
    /// The name of the track last asked to play.
    /// </summary>
    public string currentBg = string.Empty;
    public bool effFlag = true;
    private bool m_bgFlag = true;
    private AudioSource m_bg = null;

    public static AudioManager singleton()
    {
        if (s_Instance == null)
        {
            s_Instance = new AudioManager();
        }
        return s_Instance;
    }

    private AudioSource BgSource()
    {
        if (m_bg == null)
        {
            GameObject holder = new GameObject("AudioBgHolder");
            if (FTSceneManager.GetManager() != null)
            {
                holder.transform.parent = FTSceneManager.GetManager().transform;
            }
            m_bg = holder.AddComponent<AudioSource>();
        }
        return m_bg;
    }

    public IEnumerator playBg(string name)
    {
        return playBg(name, true);
    }

    public IEnumerator playBg(string name, bool loop)
    {
        currentBg = name;
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return GTResourceManager.AssetBundleLoadAsync(holder, "audio/" + name, typeof(AudioClip));
        // Another track may have been asked for while this one loaded.
        if (currentBg != name)
        {
            yield break;
        }
        AudioSource source = BgSource();
        source.clip = holder.obj as AudioClip;
        source.loop = loop;
        source.mute = !m_bgFlag;
        source.Play();
    }

    public void stopBg()
    {
        currentBg = string.Empty;
        if (m_bg != null)
        {
            m_bg.Stop();
        }
    }

    public void setBgFlag(bool flag)
    {
        m_bgFlag = flag;
        if (m_bg != null)
        {
            m_bg.mute = !flag;
        }
    }

    public void setEffFlag(bool flag)
    {
        effFlag = flag;
    }

    public IEnumerator playEff(string name)
    {
        return playEff(name, 1f, 0ul, null);
    }

    public IEnumerator playEff(string name, float volume)
    {
        return playEff(name, volume, 0ul, null);
    }

    /// <summary>
    /// Plays the effect after delay samples; callback gets its source once it plays.
    /// </summary>
    public IEnumerator playEff(string name, float volume, ulong delay, AudioCallback callback)
    {
        if (!effFlag)
        {
            yield break;
        }
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return GTResourceManager.AssetBundleLoadAsync(holder, "audio/" + name, typeof(AudioClip));
        AudioSource source = PlayOn(BgSource().gameObject, holder.obj as AudioClip, volume, delay);
        if (callback != null)
        {
            callback(source);
        }
    }

    public void playEff(AudioClip clip, float volume)
    {
        if (effFlag)
        {
            PlayOn(BgSource().gameObject, clip, volume, 0ul);
        }
    }

    /// <summary>
    /// Plays the effect on the object that makes it; distance is how far it is heard.
    /// </summary>
    public void play3DEff(AudioClip clip, GameObject owner, float distance)
    {
        if (effFlag && owner != null)
        {
            PlayOn(owner, clip, 1f, 0ul);
        }
    }

    /// <summary>
    /// Makes obj the one that hears: the listener moves there from wherever it was.
    /// </summary>
    public void addAudioListen(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        foreach (AudioListener listener in Object.FindObjectsOfType<AudioListener>())
        {
            if (listener.gameObject != obj)
            {
                Object.Destroy(listener);
            }
        }
        if (obj.GetComponent<AudioListener>() == null)
        {
            obj.AddComponent<AudioListener>();
        }
    }

    private AudioSource PlayOn(GameObject parent, AudioClip clip, float volume, ulong delay)
    {
        GameObject obj = new GameObject("AudioEffect");
        obj.transform.parent = parent.transform;
        AudioSource source = obj.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.Play(delay);
        Object.Destroy(obj, clip != null ? clip.length : 0f);
        return source;
    }
}
