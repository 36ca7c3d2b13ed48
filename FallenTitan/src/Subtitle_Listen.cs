using UnityEngine;

/// <summary>
/// Listener of the subtitle window of a trigger step: plays the step's subtitle audio (under
/// "trigger/", as the story dialogue plays its voices) while the window is open.
/// </summary>
public class Subtitle_Listen : MonoBehaviour
{
	private AudioSource m_source;

	public void setTriggerInfo(FTTRigger trigger, int step)
	{
		if (trigger == null || trigger.attribute.subtitleAudio == null || step >= trigger.attribute.subtitleAudio.Length)
			return;
		string audio_name = trigger.attribute.subtitleAudio[step];
		if (string.IsNullOrEmpty(audio_name))
			return;
		FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("trigger/" + audio_name, 1f, 0ul, LoadAudioCallback));
	}

	private void LoadAudioCallback(AudioSource source)
	{
		m_source = source;
	}

	void OnDestroy()
	{
		if (m_source != null)
			m_source.Stop();
	}
}
