/*
 * When clicked, plays the open-window sound and passes this icon's buffId to the Buffs_Listen
 * among its parents, which is looked up on the first click and then cached.
 */
using UnityEngine;

public class BuffButton : MonoBehaviour
{
	public int buffId = -1;
	Buffs_Listen listen = null;
	void OnClick()
	{
        PlayAudio(true);
		if (listen == null)
		{
			listen = NGUITools.FindInParents<Buffs_Listen>(gameObject);
		}
		listen.OnClickBuff(buffId);
	}
    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
}
