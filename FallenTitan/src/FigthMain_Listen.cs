/*
 * Drives the player-head part of the fight HUD. Start caches the HP fill sprite, the glow object
 * and two labels. In a first-feel battle it listens for role-creation and HP-change events;
 * otherwise it shows full HP straight away. It also registers with the role base info model under
 * the name "RoleBaseInfoChange", and OnDestroy undoes both subscriptions. Every HP update goes
 * through setHeroHp into GetBlood, which resizes the fill, moves the glow to the bar's end and
 * returns the "now/max" text.
 */
using System;
using FallenTitan;
using UnityEngine;

public class FigthMain_Listen : MonoBehaviour
{
	private UISprite hp_fill;

	private GameObject ligth_obj;

	private UILabel hp_label;

	private UILabel level_label;

	private void Start()
	{
		// Each of these child paths must exist under this object, since the result of Find is used
		// without a null check.
		this.hp_fill = base.transform.Find("LeftTop_AnChor/PlayerHead/back_3").GetComponent<UISprite>();
		this.ligth_obj = base.transform.Find("LeftTop_AnChor/PlayerHead/back_4").gameObject;
		this.hp_label = base.transform.Find("LeftTop_AnChor/PlayerHead/hp_label").GetComponent<UILabel>();
		this.level_label = base.transform.Find("LeftTop_AnChor/PlayerHead/Level/Label").GetComponent<UILabel>();
		// Only the first-feel battle listens for events; any other case shows full HP once.
		if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
		{
			ClientEvent.singleton().registerEvent(EventId.FirstBattleCrateRole, new ClientEvent.EventDelegate(FirstBattleCreateRole));
			ClientEvent.singleton().registerEvent(EventId.HpChange, new ClientEvent.EventDelegate(EventHpChange));
		}
		else
		{
			setHeroHp(FTPlayerLocal.roleInfo.m_hpfull, FTPlayerLocal.roleInfo.m_hpfull);
		}
		BaseModel modelByName = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
		if (!(modelByName == null))
		{
			// The registered string matches the name of RoleBaseInfoChange below, which is then
			// also called once to fill in the current values.
			modelByName.RegisterViewObject("RoleBaseInfoChange", base.gameObject);
			RoleBaseInfoChange(FTPlayerLocal.roleInfo);
		}
	}

	private void OnDestroy()
	{
		// Unregistration runs unconditionally, even when Start took the branch that never
		// registered these events.
		ClientEvent.singleton().unregisterEvent(EventId.FirstBattleCrateRole, new ClientEvent.EventDelegate(FirstBattleCreateRole));
		ClientEvent.singleton().unregisterEvent(EventId.HpChange, new ClientEvent.EventDelegate(EventHpChange));
		BaseModel modelByName = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
		if (!(modelByName == null))
		{
			modelByName.UngisterViewObject("RoleBaseInfoChange", base.gameObject);
		}
	}

	private void ClickAutoFight()
	{
		bool autoBattleOn = !FTPlayerLocal.Instance().autoBattle;
		FTPlayerLocal.Instance().autoBattle = autoBattleOn;
	}

	private void ClickExit()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/Pause", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNPCShop));
	}

	private void IsExitFb(GTDialog dialog, GTDialog.Action action)
	{
		if (action == GTDialog.Action.OK)
		{
			// On OK, the dialog is hidden first only when the current instance's first room id is
			// "YA-PT"; the return to the city happens for every OK.
			if (FTGameScene.m_current_instance.attribute.firstRoomId == "YA-PT")
			{
				dialog.gameObject.SetActive(false);
			}
			FTCharacterManager.GetManager().ReturnCity(true);
		}
	}

	private void RoleBaseInfoChange(Role_BaseInfo roleInfo)
	{
		this.setHeroHp(FTPlayerLocal.Instance().hp, FTPlayerLocal.Instance().getAttri(FightAttribute.enHP));
		this.level_label.text = roleInfo.m_Level.ToString();
	}

	private void FirstBattleCreateRole(EventId eve, EventBase eveData)
	{
		if (eve != EventId.FirstBattleCrateRole)
		{
			return;
		}
		setHeroHp(FTPlayerLocal.Instance().hp, FTPlayerLocal.Instance().getAttri(FightAttribute.enHP));
		this.level_label.text = FTPlayerLocal.Instance().lv.ToString();
	}

	private void EventHpChange(EventId eve, EventBase eveData)
	{
		if (eve != EventId.HpChange)
		{
			return;
		}
		if (eveData.ch != FTPlayerLocal.Instance())
		{
			return;
		}
		setHeroHp(FTPlayerLocal.roleInfo.m_hpnow, FTPlayerLocal.roleInfo.m_hpfull);
	}

	private void setHeroHp(int hp, int maxHp)
	{
		if (FTSceneManager.GetManager() != null && FTSceneManager.GetManager().getMainScene() != null && FTSceneManager.GetManager().getMainScene().type == SceneType.ST_City)
		{
			this.hp_label.text = this.GetBlood(maxHp, maxHp);
		}
		else
		{
			// Clamping keeps the label and the bar from going past full.
			int hpNow = Mathf.Min(hp, maxHp);
			this.hp_label.text = this.GetBlood(hpNow, maxHp);
		}
	}

	public string GetBlood(int hpNow, int hp)
	{
		// The bar is 187 units wide plus a 15-unit base. Example: with hp 500 and hpNow 250, the
		// fill length is 93.5, so the scale is 108.5 and the glow x is 65 + 93.5 + 5 = 163.5.
		float fillLength = 187f / (float)hp * (float)hpNow;
		float fillScale = 15f + fillLength;
		// The scale can only reach near zero when fillLength is about −15, which needs a negative
		// hpNow; it is then forced to 0.001 rather than zero.
		if (fillScale < 0.001f && fillScale > -0.001f)
		{
			fillScale = 0.001f;
		}
		this.hp_fill.transform.localScale = new Vector3(fillScale, 18f, 1f);
		float x;
		if (fillLength > 0f)
		{
			x = 65f + fillLength + 5f;
		}
		else
		{
			// With an empty or negative fill, the glow rests at the bar's left edge.
			x = 65f;
		}
		this.ligth_obj.transform.localPosition = new Vector3(x, 15f, 0f);
		return hpNow + "/" + hp;
	}
}
