using UnityEngine;

/// <summary>
/// Plays its sound when the button it sits on is clicked, if sound effects are on.
/// </summary>
public class FTUIButtonSound : MonoBehaviour
{
    public AudioClip audioClip;
    public float volume = 1f;

    void OnClick()
    {
        if (audioClip != null && AudioManager.singleton().effFlag)
        {
            AudioManager.singleton().playEff(audioClip, volume);
        }
    }
}
