/*
 * Owns the fight HUD as a single static instance whose root "FightUi" hangs under the given
 * camera. create tears down any previous instance before building a new one. The constructor adds
 * damage numbers, die warning, monster arrows, combo and hit effects only when the main scene id
 * is a battle id, while top show, attribute change, slow play and pause helpers are always made.
 * update forwards the frame tick to each helper that exists, and the show methods forward to their
 * helper or do nothing when it was not built.
 */
using UnityEngine;
using System;
using System.Collections;
using FallenTitan;

class FightSceneUI
{
	/// <summary>
	/// Current instance; null until create is first called.
	/// </summary>
	static FightSceneUI p_Singleton = null;
	
	DamageViewer m_DamageViewer;//伤害数字
	DieWarningUI m_DieWarning;//死亡警告
	SlowlyPlay m_SlowlyPlay;//子弹 时间
	PausePlay m_PausePlay;
	MonsterArrowUI m_MonsterArrow;//怪物箭头
	GameObject m_Object;
	TopShowManager m_TopShow = null;
	ShowAttriChange m_AttriShow;
	ComboShow m_ComboShow;// 连击
	RoleBeAttackEff m_RoleBeAttackEff;
	/// <summary>
	/// Time scale recorded at construction and again before each pause request.
	/// </summary>
	public float LastTimeScale;
	private int LastBackcount;
	private FightSceneUI(GameObject parentCamera)
	{
		m_Object = new GameObject();
		m_Object.name = "FightUi";
		m_Object.transform.parent = parentCamera.transform;
		m_Object.transform.localPosition = new Vector3(0, 0, 0);
		m_Object.transform.localScale = Vector3.one;
		m_Object.transform.localRotation = Quaternion.identity;
		LastTimeScale = Time.timeScale;
		FTSceneMain main = FTSceneManager.GetManager().getMainScene();
		// Battle-only helpers. In other scenes these fields stay null, and the null checks below
		// turn their calls into no-ops.
		if (FTSceneMain.isBattleId(main.id))
		{
			m_DamageViewer = new DamageViewer(m_Object);
			m_DieWarning = new DieWarningUI(m_Object);
			m_MonsterArrow = new MonsterArrowUI(m_Object);
			m_ComboShow = new ComboShow(m_Object);
			m_RoleBeAttackEff = new RoleBeAttackEff(m_Object);
		}
		m_TopShow = new TopShowManager(m_Object);
		m_AttriShow = new ShowAttriChange(m_Object);
		m_SlowlyPlay = new SlowlyPlay();
		m_PausePlay = new PausePlay();

		// Runs after all helpers exist, so child objects they created under the root also take the
		// camera's layer.
		ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, parentCamera.layer);
	}
	
	public static FightSceneUI singleton()
	{
		return p_Singleton;
	}

	/// <summary>
	/// Replaces any existing instance. The old one is destroyed first, so a reference taken from
	/// singleton() before this call points at a destroyed HUD.
	/// </summary>
	public static void create (GameObject parentCamera)
	{
		if (p_Singleton != null)
		{
			p_Singleton.destory();
			p_Singleton = null;
		}
		p_Singleton = new FightSceneUI(parentCamera);
	}
	
	/// <summary>
	/// Tears down the monster arrows, root object, top show, attribute display, die warning and
	/// slow play helpers, each only when non-null.
	/// </summary>
	public void destory()
	{
		if (m_MonsterArrow != null)
			m_MonsterArrow.destory();
		if (m_Object != null)
			GameObject.Destroy(m_Object);
		if (m_TopShow != null)
			m_TopShow.destory();
		if (m_AttriShow != null)
			m_AttriShow.destroy();
		if (m_DieWarning != null)
			m_DieWarning.destory();
		if (m_SlowlyPlay != null)
			m_SlowlyPlay.destory();
	}
	
	/// <summary>
	/// Call once per frame; each helper present is ticked in this fixed order.
	/// </summary>
	public void update()
	{
		if (m_MonsterArrow != null)
			m_MonsterArrow.update();
		if (m_DamageViewer != null)
			m_DamageViewer.update();
		if (m_SlowlyPlay != null)
			m_SlowlyPlay.update();
		if (m_AttriShow != null)
			m_AttriShow.update();
		if (m_TopShow != null)
			m_TopShow.update();
		if (m_ComboShow != null)
			m_ComboShow.update();
		if (m_RoleBeAttackEff != null)
			m_RoleBeAttackEff.update();
		if (m_PausePlay != null)
			m_PausePlay.update();
	}
	
	
	public void showAttriChange(int attri, int val)
	{
		if (m_AttriShow != null)
			m_AttriShow.showChange(attri, val);
	}
	//子弹时间
	public bool slowPlay(float keepTime)
	{
		// Needs no null check, because the slow play and pause helpers are created in every scene.
		return m_SlowlyPlay.slowPlay(keepTime);
	}
	public bool slowPlay(float keepTime, SlowlyPlay.ScaleEndDelegate del)
	{
		return m_SlowlyPlay.slowPlay(keepTime, del);
	}
	
	public bool PausePlay()
	{ 
		// Records the current scale before the pause changes it.
		LastTimeScale = Time.timeScale;
		return m_PausePlay.Pauseplay(); 
	}
	
	public void showDamage(int mageVal, FallenTitan.postAttack damageInfo, Character owner, Character damager)
	{
		// Passes damager before owner, the reverse of this method's own parameter order.
		if (m_DamageViewer != null)
			m_DamageViewer.showDamage(mageVal, damageInfo, damager, owner);
	}
	
	public void showBuff(string spriteName, Character owner)
	{
		if (m_DamageViewer != null)
			m_DamageViewer.showBuff(spriteName, owner);
	}
	
	public void showBeAttackImage(Character hiter, GameObject damager)
	{
		if (m_RoleBeAttackEff != null)
			m_RoleBeAttackEff.showBeAttackImage(hiter, damager);
	}
	
	/// <summary>
	/// Empty body; the call has no effect.
	/// </summary>
	public void setScreenGray(bool b)
	{
	}
	/// <summary>
	/// Coroutine that loads an experience effect prefab under the main scene's effect anchor and
	/// places it along the experience bar. It logs and stops if the scene, the anchor or the prefab
	/// is missing.
	/// </summary>
	IEnumerator showExpMainUIEffect()
	{
		FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
		if (mainScene == null)
		{
			Helper.LogError("showExpMainUIEffect error,main scene not exists");
			yield break;
		}
		Transform effParent = mainScene.transform.Find("ui/effectCamera/effectAnchor");
		if (effParent == null)
		{
			Helper.LogError("showExpMainUIEffect error,parent not find");
			yield break;
		}
		ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
		yield return mainScene.StartCoroutine(Helper.loadObject("ui/expMainUiEff.prefab", holder, effParent.gameObject));
		if (holder.obj == null)
		{
			Helper.LogError("showExpMainUIEffect error,prefab load failed");
			yield break;
		}
		GetItemEff effControler = holder.obj.GetComponent<GetItemEff>();
		long cur_value = 0;
		long thevalue = 0;
		localItem upgrade_table;
		// The row for the current level gives the experience needed for this level; each table row
		// is closed after reading.
		LocalConifg.getInstance().getLocalItem("type_playerupgrade",Convert.ToUInt32(FallenTitan.FTPlayerLocal.roleInfo.m_Level), out upgrade_table);
		// From level 2 up, experience inside the level is total experience minus the previous
		// level's totalexp; at level 1 it is the raw total.
		if(FallenTitan.FTPlayerLocal.roleInfo.m_Level > 1)
		{
			localItem temp_table;
			LocalConifg.getInstance().getLocalItem("type_playerupgrade",Convert.ToUInt32(FallenTitan.FTPlayerLocal.roleInfo.m_Level-1), out temp_table);
			if(temp_table!=null && temp_table.read())
			{
				long total_value = temp_table.getByColumnName("totalexp",0);
				cur_value = FallenTitan.FTPlayerLocal.roleInfo.m_exp - total_value;
			}
			if(temp_table!=null)
				temp_table.close();
		}
		else
		{
			
			cur_value = FallenTitan.FTPlayerLocal.roleInfo.m_exp;
			
		}
		
		if(upgrade_table!=null && upgrade_table.read())
		{
			
			thevalue = upgrade_table.getByColumnName("exp",0);
			
		}
		if(upgrade_table!=null)
			upgrade_table.close();
		float expPercent = 0;
		// A zero requirement leaves the ratio at 0 instead of dividing by zero.
		if (thevalue != 0)
		{
			expPercent = (float)cur_value / (float)thevalue;
		}
		float exp_w = 960*FTSceneManager.screenScale;
		// The subtracted term reduces to half the bar width, so w is the fill point measured from
		// a centered bar's middle. With scale 1 and 25% experience, 960*0.25 - 480 = -240.
		// Screen.width/2 is integer division and can move this by half a pixel.
		float w = exp_w * expPercent - (Screen.width/2 - (Screen.width-exp_w)/2);
		// y is the bottom screen edge measured from the center.
		effControler.init(new Vector2(w, -Screen.height/2));
	}
    /// <summary>
    /// No-op in scenes where the combo helper was not built.
    /// </summary>
    public void showCombo(uint comboNum)
    {
        if(this.m_ComboShow == null)
        {
            return ;
        }
        this.m_ComboShow.showCombo(comboNum);
    }
	/// <summary>
	/// Always returns null; this class keeps no FightGoArrow.
	/// </summary>
	public FightGoArrow getFightGoArrow()
	{
        return null;
	}
   /// <summary>
   /// Plain read-write access to LastBackcount, despite the setter-like name.
   /// </summary>
   public int  SetLast_Backcount
   {
       get
       {
           return LastBackcount ;
       }
       set
       {
           LastBackcount = value ;
       }

    }
}
