/*
 * Plays one random clip from a set of skill sound effects when the plug begins, with a
 * configurable chance, then ends straight away. Coroutines started in loadParam load the clips
 * asynchronously and append each to m_AudioClipList as it finishes. A begin that comes before
 * loading completes therefore picks only from clips already loaded, or plays nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using ZalveFen;
using FallenTitan;

class SkillAudioPlug : SkillPlug
{
    float m_Vol = 1;
    List<AudioClip> m_AudioClipList = new List<AudioClip>();
    float m_Distance = 10;
    bool m_IS3D = true;
    int m_Rand = 100;

    public SkillAudioPlug()
        : base()
	{
		
	}

    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        string names = null;
        if (xmlData.HasAttribute("audioName"))
        {
            names = xmlData.GetAttribute("audioName");
            //取到多个音效资源路径
            string[] filteringAudioNameArray = names.Split(new string[] { "," }, StringSplitOptions.None);
            foreach (string tmpStr in filteringAudioNameArray)
            {
                FTSceneManager.GetManager().StartCoroutine(loadAudio(tmpStr));
            }
        }

        // Covers both a missing attribute and an empty one.
        if (string.IsNullOrEmpty(names))
        {
            Helper.LogWarning("SkillAudioPlug warning!audio name is null!skill name=" + m_OwnerSkill.skillName);
        }

        if (xmlData.HasAttribute("vol"))
        {
            m_Vol = Convert.ToSingle(xmlData.GetAttribute("vol"));
        }

        if (xmlData.HasAttribute("distance"))
        {
            m_Distance = Convert.ToSingle(xmlData.GetAttribute("distance"));
        }

        if (xmlData.HasAttribute("is3d"))
        {
            m_IS3D = Convert.ToBoolean(xmlData.GetAttribute("is3d"));
        }

        if (xmlData.HasAttribute("rand"))
        {
            m_Rand = Convert.ToInt32(xmlData.GetAttribute("rand"));
        }

        return true;
    }

    IEnumerator loadAudio(string audioName)
    {
        // Each name maps to audio/skilleffect/<name>.mp3.
        string filaPath = "audio/skilleffect/" + audioName + ".mp3";
        GTResourceManager.ObjectHolder audioClipHolder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(
        GTResourceManager.AssetBundleLoadAsync(audioClipHolder, filaPath, typeof(AudioClip),true));
        // A failed load logs an error and adds nothing, so the list can hold fewer clips than
        // names.
        if (audioClipHolder.obj == null)
        {
            Helper.LogError("SkillAudioPlug loadAudio error!load audio file failed,audioPath=" + filaPath);
            yield break;
        }
        m_AudioClipList.Add(audioClipHolder.obj as AudioClip);
    }

    public override void begin()
    {
        base.begin();
        int count = m_AudioClipList.Count;
        if (count > 0)
        {
            // Integer Random.Range excludes 100, so m_Rand acts as a percent chance. A value of 30
            // plays on 30 of the 100 results, and the default 100 always plays.
            int i = UnityEngine.Random.Range(0, 100);
            if (i < m_Rand)
            {
                int clipIndex = UnityEngine.Random.Range(0, count);
                //播放技能音效
                if (!m_IS3D)
                {
                    AudioManager.singleton().playEff(m_AudioClipList[clipIndex], m_Vol);
                }
                else
                {
                    // The 3D call follows owner.obj with m_Distance and does not take m_Vol; only
                    // the 2D call uses the volume.
                    AudioManager.singleton().play3DEff(m_AudioClipList[clipIndex], owner.obj, m_Distance);
                }
            }
        }
		// One-shot: the plug finishes in the same call that starts it.
		end();
	}
}
