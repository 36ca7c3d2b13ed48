/*
 * On start, shows the lockUI child when the unlock table has a not-yet-open entry for this
 * button's type, and hides it otherwise. Nothing changes unless both the button component and
 * lockUI exist.
 */
using ZalveFen;
using UnityEngine;
using FallenTitan;

public class CampaignBtn : MonoBehaviour
{
	UIMainButtonClick mainBtn = null;
    Transform lockUI = null;

	void Start()
	{
        mainBtn = transform.GetComponent<UIMainButtonClick>();

        Transform _lockUI = transform.Find("lockUI");
        if (_lockUI != null)
        {
            lockUI = _lockUI;
        }

        if (mainBtn != null && lockUI != null)
		{
            UnLockSystem t = Guide_Model.m_unLock.GetNowTypeSystem((int)mainBtn.m_ButtonType);
            if (t != null && !t.is_open)
			{
                lockUI.gameObject.SetActive(true);
            }
			else
			{
                lockUI.gameObject.SetActive(false);
			}
		}
	}
}
