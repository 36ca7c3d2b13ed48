/*
 * Result window shown at the end of a battle. Show starts a 5-second slow-play in every case. A
 * win in a normal, devils or elite fight passes WaitManAction as the slow-play callback; that
 * callback starts a 4-second countdown in Update, driven by the shared ChannelManage.is_nextTime
 * flag, which then opens the settlement window. Other outcomes show the win or lose panel after
 * 0.8 s and, for a top fight, open a dialog window 3.5 s later. OpenForWinWindow and
 * OpenForLoseWindow choose per battle type between the settlement window, a return to the city,
 * the guard-lover UI and closing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

public class Battle_result : MonoBehaviour
{
	private bool m_result;
	
	private bool finally_result;
	
	/// <summary>
	/// Seconds elapsed in the countdown; Update resets it to 0 when the countdown ends.
	/// </summary>
	private float time;
	
	private Transform sixSecond;
	private UILabel time_txt;
	
	public Battle_result()
	{
	}
	
	private void closewindow()
	{
		GTWindowManager.closeWindow(gameObject);
	}
	
	void Update()
	{
		// WaitManAction looks up time_txt before it sets is_nextTime, and Update relies on that
		// order to write the label.
		if (ChannelManage.GetInterface().is_nextTime)
		{
			time += Time.deltaTime;
		
			// nTime counts down from 4, and the label shows its integer part plus one. For
			// example, time 0.3 gives nTime 3.7 and shows 4, while time 3.9 gives 0.1 and shows 1.
			float nTime = 4 - time;
		
			time_txt.text = "[ff0000]"+((int)nTime + 1) +Localization.Localize("sixsecond");
		
			if (nTime <= 0)
			{
				// Resets the timer and clears is_nextTime, so the countdown ends once. It then
				// marks the dungeon as ended, hides the countdown and opens the settlement window.
				time = 0;
				ChannelManage.GetInterface().is_nextTime = false;
				ChannelManage.GetInterface().is_endFb = true;
				sixSecond.gameObject.SetActive(false);
				wait();
			}
		}
	}
	
	public void Show(bool result)
	{
		m_result = result;
		
		// Looked up on every Show. The early-return branch leaves it for WaitManAction to show;
		// every other path hides it.
		sixSecond = transform.Find("Camera/Anchor/Panel/SixSecond");
		
		if (m_result && BattleBase.singleton() != null) 
		{
			if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_NORNAL || 
				BattleBase.singleton().NowType == BATTLETYPE.BATTLE_DEVILS ||
				BattleBase.singleton().NowType == BATTLETYPE.BATTLE_ELITE_FIGHT) 
			{
				// Returns before the result coroutine starts, so this path never shows the win
				// panel.
				FightSceneUI.singleton().slowPlay(5.0f, WaitManAction);
				return;
			}
			else 
			{
				FightSceneUI.singleton().slowPlay(5.0f);
			}
		}
		else
		{
			FightSceneUI.singleton().slowPlay(5.0f);
		}
		
		sixSecond.gameObject.SetActive(false);
		StartCoroutine(ForShowResult(result));
	}
	
	void WaitManAction()
	{
		sixSecond.gameObject.SetActive(true);
		time_txt = sixSecond.Find("Label").GetComponent<UILabel>();
		ChannelManage.GetInterface().is_nextTime = true;
	}
	
	private IEnumerator ForShowResult(bool result)
	{
		yield return new WaitForSeconds(0.8f);
		
		// Clears the countdown flag so Update does nothing on this path.
		ChannelManage.GetInterface().is_nextTime = false;
		
		Transform find_success1 = gameObject.transform.Find("Camera/Anchor/Panel/success/success 1");
		Transform find_failed = gameObject.transform.Find("Camera/Anchor/Panel/lose");
		
		if (result)
		{
			find_success1.gameObject.SetActive(true);
			find_failed.gameObject.SetActive(false);
		}
		else
		{
			find_success1.gameObject.SetActive(false);
			find_failed.gameObject.SetActive(true);
		}

		// The top-fight flag is consumed here, so the delayed dialog is scheduled once per result.
		if (TopFightManage.GetInterface().is_Topright_Fb )
		{
			StartCoroutine(TopFightWait());
			TopFightManage.GetInterface().is_Topright_Fb = false;
		}
	}
	
	private void OpenForWinWindow()
	{
		// A guide dungeon clears its flag and returns to the city whatever the battle type, before
		// any per-type handling.
		if (GuideManage.GetInterface().is_GuideFb)
		{
			GuideManage.GetInterface().is_GuideFb = false;
			FTCharacterManager.GetManager().ReturnCity(false);
			return;
		}

		if (BattleBase.singleton() != null)
		{
			// With no battle singleton nothing happens; BATTLE_QUNPI wins likewise take no action
			// here.
			if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_LOVEKEEPER)
			{
				// 23501 成功
				UiEvent_guardlover_ui guardloverUi = UiEvent_guardlover_ui.getinstance();
				if (null != guardloverUi)
				{
					guardloverUi.ForShowResult(true);
				}
				closewindow();
			}
			else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_QUNPI)
			{
			}
			else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_NORNAL
				   || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_ELITE_FIGHT
					 || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_DEVILS)
			{
				wait();
			}
			else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
			{
                if (null != LoginRoleModel.m_RoleDataPack)
                {
                    LoginRoleModel.gotoCreate(LoginRoleModel.m_RoleDataPack);
                }
			}		
			else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GOLDFB)
			{
				closewindow();
			}
		}
		else
		{
			return;
		}
	}
			
	private void OpenForLoseWindow()
	{
		// Mirrors OpenForWinWindow, except that BATTLE_QUNPI and normal, elite and devils losses
		// return to the city instead of doing nothing or opening the settlement window.
		if (GuideManage.GetInterface().is_GuideFb)
		{
			GuideManage.GetInterface().is_GuideFb = false;
			FTCharacterManager.GetManager().ReturnCity(false);
			return;
		}

		if (BattleBase.singleton() != null)
		{
			if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_LOVEKEEPER)
			{
				UiEvent_guardlover_ui guardloverUi = UiEvent_guardlover_ui.getinstance();
				if (null != guardloverUi)
				{
					guardloverUi.ForShowResult(false);
				}
				closewindow();
			}
			else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_QUNPI)
			{
				FTCharacterManager.GetManager().ReturnCity(false);
			}
			else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_NORNAL
				   || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_ELITE_FIGHT
					 || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_DEVILS)
			{
				FTCharacterManager.GetManager().ReturnCity(false);
			}
			else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
			{
                if (null != LoginRoleModel.m_RoleDataPack)
                {
                    LoginRoleModel.gotoCreate(LoginRoleModel.m_RoleDataPack);
                }
			}		
			else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GOLDFB)
			{
				closewindow();
			}
		}
		else
		{
			return;
		}
	}
	
	private void wait()
	{
		// Opens the settlement window in the current character scene, then closes this result
		// window.
		GTScene kScene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(kScene, "ui/scene_fbcardnew/fbaccount_ui_new", GTWindow.WindowLayer.SubWindow, typeof(FTWinodwsFBaccount));
		closewindow();
	}

	IEnumerator TopFightWait()
	{
		// Waits 3.5 s so the win or lose panel stays visible before the dialog replaces this
		// window.
		yield return new WaitForSeconds(3.5f);
		GTScene kScene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(kScene, "ui/scene_kessen/dialog_ui", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen));
		closewindow();
	}
}
