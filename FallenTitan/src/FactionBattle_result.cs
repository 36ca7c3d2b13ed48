/*
 * Drives the fight result screen. Awake localizes the fixed labels and starts loading the local
 * player's dressed model under the screen's person node. Start registers this object for
 * "ShowResult", asks the faction battle model for the stored result and schedules CloseWindow.
 * ShowResult fills the win or loss panel from that result, and CloseWindow sends the player back
 * to the city and closes the window that contains this object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

public class FactionBattle_result : MonoBehaviour
{
	private FactionBattle_model m_model;
	/// <summary>
	/// Seconds before the screen closes itself; Start shortens this to 3 when auto fight is on.
	/// </summary>
	float m_autobacktime = 10.0f; //last time
	/// <summary>
	/// Model offsets indexed by the profession's base class (Utility.GetProfession), 0 to 3.
	/// </summary>
	Vector3[] posArr = new Vector3[]{new Vector3(-22f, -210f, -500f),
									new Vector3(-22f, -162f, -500f),
									new Vector3(-22f, -132f, -500f),
									new Vector3(-22f, -201f, -500f)};

	/// <summary>
	/// The layer given to the loaded model, looked up by name once the model is attached.
	/// </summary>
	private string m_player_layer = "Default";

	/// <summary>
	/// The view is registered before notifyfunction, so the result pushed back under "ShowResult"
	/// reaches this object.
	/// </summary>
	void Start()
	{
		m_model = ModelManager.GetModelManager().GetModelByName ( Model_Type.Model_FactionBattle) as FactionBattle_model;
		m_model.RegisterViewObject ("ShowResult", gameObject);
		m_model.notifyfunction("GetRewardResult", null);
		
		if (FactionBattleManager.GetInstance().AutoFightState)
		{
			m_autobacktime = 3f;
		}

		Invoke("CloseWindow", m_autobacktime);
	}
	
	/// <summary>
	/// Runs in Awake, before any result arrives. On a loss, ShowResult later overwrites lose/Label1
	/// with the line naming the winner.
	/// </summary>
	void InitChinese()
	{
		Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/Image Button/Label", Localization.Localize("arena_fight_result 4"));
		Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/success/Label1", Localization.Localize("arena_fight_result 0"));
		Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/success/Label2", Localization.Localize("arena_fight_result 1"));
		Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/lose/Label1", Localization.Localize("arena_fight_result 7"));
		Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/lose/Label2", Localization.Localize("arena_fight_result 1"));
	}
	
	void Awake()
	{
		InitChinese();
		StartCoroutine(LoadRoleModel());
	}

	/// <summary>
	/// Stops quietly if the profession can't be read, the person node is missing or the loader
	/// produces no object. The first four fashion ids are passed on, so the fashion array must hold
	/// at least four. The model is placed at its parent's origin; the parent node is then moved by
	/// the per-profession offset, turned 180 degrees around Y and scaled by 215.
	/// </summary>
	IEnumerator LoadRoleModel()
	{
		int[] count = FTPlayerLocal.Instance().fashion;

		List<int> fashionlist = new List<int>();
		fashionlist.Add(count[0]);
		fashionlist.Add(count[1]);
		fashionlist.Add(count[2]);
		fashionlist.Add(count[3]);

		int m_weaponId = PlayerBagManager.getInstance().GetPlayerEquipWeaponID();
		Profession profession = Profession.P_WARRIOR;
		
		try
		{
			profession = ((Profession)FTPlayerLocal.roleInfo.m_profession);
		}
		catch
		{
			yield break;
		}

		Transform modelParent = this.transform.Find("Camera/Anchor/Panel/ModelPerson/Person");
		
		if (modelParent == null)
		{
			yield break;
		}
		
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		
		yield return StartCoroutine(CharacterFashion.getFashionBody(holder, fashionlist, m_weaponId, profession));
		if( holder == null)
		{
			yield break;
		}

		GameObject m_Player_fbx = holder.obj;

		if (m_Player_fbx == null)
		{
			yield break;
		}

		//角色
		m_Player_fbx.transform.parent = modelParent;
		m_Player_fbx.gameObject.name = "role";
		m_Player_fbx.transform.localPosition = Vector3.zero;
		m_Player_fbx.transform.localEulerAngles = Vector3.zero;
		m_Player_fbx.transform.localScale = Vector3.one;
		
		
		modelParent.transform.localPosition = posArr[Utility.GetProfession()];
		modelParent.transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
		modelParent.transform.localScale = new Vector3(215.0f, 215.0f, 215.0f);

		m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);
		
		m_Player_fbx.AddComponent<FTAddAnimationEnent>();
	}

	/// <summary>
	/// Result 11 shows the success panel with prestige, money, the name for m_RoseId and a kill
	/// line formatted with the winner's current kill count. Any other code shows the lose panel
	/// with prestige, money and a line naming the winner by m_WinId. For players missing from the
	/// roster, names fall back to the role id as text.
	/// </summary>
	void ShowResult(PBMessage.GM_CampWarBattleFight_Return_GM result)
	{
		if (result == null)
		{
			return;
		}
		Helper.SetGameobjectActiveState(this.transform, "Camera/Anchor/Timecount/fightfree", false);
		Helper.SetGameobjectActiveState(this.transform, "Camera/Anchor/Timecount/show", false);
		Helper.SetGameobjectActiveState(this.transform, "Camera/Anchor right/right", false);

		Transform trans = base.gameObject.transform.Find("Camera/Anchor/Panel");
		trans.gameObject.SetActive(true);
		Transform succTrans = trans.transform.Find("success");
		Transform loseTrans = trans.transform.Find("lose");

		if (result.m_Result == 11)
		{
			Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/success/Label prestige", result.m_PersitNum.ToString());
			Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/success/Label jifen", result.m_Money.ToString());
			Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/success/Label show", FactionBattleManager.GetInstance().GetRoleNameByRoleID(result.m_RoseId));

			string tips = Localization.Localize("faction_words 3");
			tips = string.Format(tips, result.m_WinCurrentKill.ToString());
			Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/success/Label rank", tips);
			succTrans.gameObject.SetActive(true);
			loseTrans.gameObject.SetActive(false);
		
		}
		else
		{
			succTrans.gameObject.SetActive(false);
			loseTrans.gameObject.SetActive(true);

			Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/lose/Label prestige", result.m_PersitNum.ToString());
			Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/lose/Label jifen", result.m_Money.ToString());

			string tips = Localization.Localize("faction_wintips");
			tips = string.Format(tips, FactionBattleManager.GetInstance().GetRoleNameByRoleID(result.m_WinId));
			Helper.ChangeLabeText(this.transform, "Camera/Anchor/Panel/lose/Label1", tips);
		}
	}

	/// <summary>
	/// Called by the timer set in Start. The player is sent back to the city first, and the window
	/// is closed only if one is found above this object.
	/// </summary>
	void CloseWindow()
	{
		FTCharacterManager.GetManager().ReturnCity(false);
		
		GTWindow gtWindow = NGUITools.FindInParents<GTWindow>(this.gameObject);
		
		if (gtWindow != null)
		{
			GTWindowManager.CloseWindow(ref gtWindow);
		}
	}
}
