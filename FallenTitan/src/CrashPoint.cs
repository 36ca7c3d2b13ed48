/*
 * Shows a top message once when the local player's object enters this trigger after loading has
 * finished, then deactivates the point.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class CrashPoint : MonoBehaviour
{
	private void OnTriggerEnter( Collider other )
	{
		if ( other != null && GTListenerFactory.GetInstance().m_current_listener.Is_Load_End && !GTSceneManager.GetManager().loadMoment )
		{
			if ( FTPlayerLocal.Instance().obj == other.gameObject )
			{
				PromptMessage.GetInterface().NotifyTopMessage( Localization.Localize( "choosefb not end" ), true );
				gameObject.SetActive(false);
			}
		}
	}
}
