/*
 * A singleton hub (`NewGuidanceManage`) holds delegate slots that UI views fill in, and each
 * notify method calls its slot only when the slot is set, so the guide model and the views never
 * hold references to each other. The hub also flips the per-system show-effect flags kept in the
 * static `Guide_Model.m_unLock`, and it caches the last number set for each unlock type.
 * `Guidance_Listen` is a view that the guide model drives by name. It shows an icon and a label
 * for a newly unlocked system. When its move tween ends, it hands that system to the `addOne`
 * slot.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

/// <summary>
/// Created lazily. `DestoryNewGuidance` only drops the static reference, so the next `GetInterface`
/// builds a fresh instance with empty slots and an empty number cache.
/// </summary>
public class NewGuidanceManage
{
	public int task_step = 0;
	public bool is_star = false;
	public GuideType type;
	public bool is_open_function = false;
	public int open_step;
	public SYSTEM_UNLOCK_LIST unlock_type;//the function of the onepen is need guide
	public AddOneFunction addOne;
	public AddOneFunction removeOne;
	public DisplaySystemFunction displaySys;
	public int welfare_num = 0;
	public int hall_num = 0;
	public DisplayMenuEffect displayMenu;
	public DisplayMenuEffect displayParentMenu;
	public HiddenExitButton hidden_btn;//hidden btn in gametask
	public HiddenExitButton hidden_world_btn;//hidden btn in CurrentBtnNew
	public HiddenExitButton hidden_guide;//hidden btn in CurrentBtnNew
	public DisplayDurability displayDur;
	public FinishNewGuide finishGuide;
	public setFunctionNumber setNum;
	public GetOneMainButton oneBtn;
	public DisplayMenuEffect btn_scale;
	public HiddenExitButton displayConsumable;
	public updateTriedUI updateTried;
	//save the all functions catch data of all op num
	Dictionary<SYSTEM_UNLOCK_LIST,int> systemOPNumArr = new Dictionary<SYSTEM_UNLOCK_LIST, int>();
	
	/// <summary>
	/// Returns the live dictionary, so callers see later writes made by `nofitySetFunctionNumber`.
	/// </summary>
	public Dictionary<SYSTEM_UNLOCK_LIST,int> CurCatchSystemOPNumArr
	{
		get
		{
			return systemOPNumArr;
		}
	}
	
	BaseModel guide_model = null;
	private NewGuidanceManage()
	{
		welfare_num = 0;
		hall_num = 0;
		type = GuideType.TaskNpc;
		// The model is looked up once, here. If it is null at construction, `nofityFinishGuide`
		// clears the flag but sends nothing, for the whole life of this instance.
		guide_model = ModelManager.GetModelManager().GetModelByName (Model_Type.Model_Guide);
	}
	static NewGuidanceManage newGuide = null;
	public static NewGuidanceManage GetInterface()
	{
		if(newGuide == null)
		{
			newGuide = new NewGuidanceManage();
		}
		return newGuide;
	}
	
	public void DestoryNewGuidance()
	{
		newGuide = null;
	}
	
	/// <summary>
	/// True only while a guide has started and its type matches the one asked about.
	/// </summary>
	public bool is_RunGuide(GuideType type)
	{
		if(this.type == type && is_star)
		{
			return true;
		}
		return false;
	}   
	
	public void runSystemFunction()
	{
		if(displaySys != null)
		{
			displaySys();
		}
	}
	
	public void notifyRemoveOneFunction(UnLockSystem type)
	{
		if(removeOne == null){
			return;
		}
		removeOne.Invoke(type);
	}
	
	/// <summary>
	/// Returns early, leaving the flag as it is, when the system is unknown, its flag is already
	/// off, or no view listens. Otherwise the flag is cleared before the view is told, so a
	/// repeated hide does nothing.
	/// </summary>
	public void notifyHiddenEffect(SYSTEM_UNLOCK_LIST type)
	{
		UnLockSystem sys = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
		if(sys == null || !sys.is_showEffect || displayMenu == null)
		{
			return;
		}
		sys.is_showEffect = false;
		displayMenu(type,false);
	}
	
    public void notifyDisplayEffect(SYSTEM_UNLOCK_LIST type,bool is_show)
    {
        // Hiding goes through `notifyHiddenEffect` so the flag is cleared in one place.
        if (!is_show)
        {
            notifyHiddenEffect (type);
            return;
        }

        UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem ((int)type);
        // An already-set flag skips the call, so `displayMenu(type, true)` fires once per flag
        // change from off to on.
        if (displayMenu == null || unlock.is_showEffect)
        {
            return;
        }
        
        unlock.is_showEffect = is_show;
        displayMenu (type, is_show);
    }
	
	public void notifyDisplayParentEffect(SYSTEM_UNLOCK_LIST type,bool is_show)
	{
		if(displayParentMenu == null){
			return;
		}
		displayParentMenu.Invoke(type,is_show);
	}
	
	public void notifyHiddenExit(bool is_show)
	{
		if(hidden_btn == null){
			return;
		}
		hidden_btn.Invoke(is_show);
	}
	
	public void notifyDisplayDur(int[] nums)
	{
		if(displayDur == null)
		{
			return;
		}
		displayDur.Invoke(nums);
	}
	
	public void nofityFinishGuide(NewGuidelines type)
	{
		int ty = (int)type;
		// A `guide_num` entry acts as a pending mark. Only a true entry is cleared and reported,
		// so calling twice for one guide sends a single report.
		if(Guide_Model.guide_num[ty] == false)
		{
			return;
        }
        Guide_Model.guide_num[ty] = false;
		if(guide_model != null)
		{
			// The string matches the name of `Guide_Model`'s `requestFinishGuide`, which sends the
			// guide index to the server.
			guide_model.notifyfunction("requestFinishGuide",ty);
		}
	}
	public void nofityHiddenGuide(bool is_show)
	{
		if(hidden_guide == null)
		{
			return;
		}
		hidden_guide(is_show);
	}

	public void nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST type,int num)
	{
		// The cache is written before the slot check, so the number is kept even when no view
		// listens yet.
		systemOPNumArr [type] = num;
		if(setNum == null)
		{
			return;
		}
		setNum(type,num);
	}
	
	public Vector3 nofityGetMainButton(SYSTEM_UNLOCK_LIST type)
	{
		if(oneBtn == null)
		{
			// Callers get the origin when no view has registered a lookup.
			return Vector3.zero;
		}
		return oneBtn(type);
	}    
	
	public void nofityStarMenuScale(SYSTEM_UNLOCK_LIST type)
	{
		if(btn_scale== null)
		{
			return;
		}
		// The scale effect is always asked for with false here.
		btn_scale(type,false);
	}   
	
	public void nofityDisplayConsumable(bool is_show)
	{
		if(displayConsumable == null)
		{
			return;
		}
		displayConsumable(is_show);
	}   
}

public class Guidance_Listen : MonoBehaviour
{
	GameObject assembly_obj;
	GameObject icon_obj;//only guidance system
	GameObject scene;
	NewGuidanceManage guidance;
	/// <summary>
	/// The icon's resting local position, restored after each move tween.
	/// </summary>
	Vector3 icon_pos = new Vector3(-10,47,-25);
    BaseModel guideModel = null;
	GameObject target_obj;
	SYSTEM_UNLOCK_LIST now_state;
	UnLockSystem m_unlock = null;
	
	void Start()
	{   
	    guideModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
	    // Both early returns skip the lookup of the two child objects, which
	    // `DisplaySystemFunction` and `MoveingEnd` use.
	    if (guideModel == null)
	    {
	        Helper.LogError("Guidance_Listen is error");
	        return;
	    }
	    
	    guideModel.RegisterViewObject("openOneFuntion", gameObject);
	    guideModel.RegisterViewObject("removeOneFunction", gameObject);
	    guidance = NewGuidanceManage.GetInterface ();
		FTSceneMain sc = FTSceneManager.GetManager().getMainScene();
		if(sc != null)
		{
			scene = sc.gameObject;
		}
		if(scene == null)
		{
			Helper.LogError("Guidance_Listen is error");
			return;
		}
		assembly_obj = transform.Find("newFunction/assembly").gameObject;
		icon_obj = transform.Find("newFunction/icon").gameObject;
	}

    /// <summary>
    /// Tween callback. It puts the icon back, hides it, then adds the system saved in `now_state`
    /// by `DisplaySystemFunction` to the main menu.
    /// </summary>
    void MoveingEnd(UITweener tween)
	{
		icon_obj.transform.localPosition = icon_pos;
		icon_obj.SetActive(false);
		getMainRightMenu(now_state);
	}
	
    void openOneFuntion(GM_UnlockSystem unlockSys)
	{
		UnLockSystem sys = Guide_Model.m_unLock.GetNowTypeSystem(unlockSys.enumID);
		// Saved for the next `DisplaySystemFunction` call, which shows it once.
		m_unlock = sys;
		FTTRigger rig = FTTRiggerGroup.GetInstance().GetMeetConditionTrigger();
		if(rig != null)
		{
			if(!rig.Is_over)
			{
				return;
			}
		}
	}
	
	void removeOneFunction(GM_SyetemState state)
	{
		UnLockSystem sys = Guide_Model.m_unLock.GetNowTypeSystem(state.systemid);
		// The system is marked closed and its effect is cleared before views are told through
		// `removeOne`.
		sys.is_open = false;
		sys.is_showEffect = false;
		NewGuidanceManage.GetInterface().notifyRemoveOneFunction(sys);
	}
	
	void DisplaySystemFunction()
	{
		if(m_unlock != null)
		{
			assembly_obj.SetActive(true);
			icon_obj.SetActive(true);
			UISprite icon = icon_obj.GetComponent<UISprite>();
			// For example, an id of 12 gives the sprite name "the_12".
			icon.spriteName = "the_"+m_unlock.m_Id;
			icon.MakePixelPerfect();
			UILabel text = assembly_obj.transform.Find("name").GetComponent<UILabel>();
			string str = Localization.Localize("guideFunc 0");
			// The system name is inserted at character 7 of the localized text. That text must be
			// at least 7 characters long, or `Insert` throws.
			text.text = str.Insert(7,m_unlock.m_name);
			now_state = (SYSTEM_UNLOCK_LIST)m_unlock.m_Id;
		}
		// Cleared on every call, so a stored unlock is shown at most once.
		m_unlock = null;
	}
	
	void getMainRightMenu(SYSTEM_UNLOCK_LIST btn_type)
	{
		int type = (int)btn_type;
		UnLockSystem sys = Guide_Model.m_unLock.GetNowTypeSystem(type);
		if(sys == null)
		{
			return;
		}
		// Records on the shared hub which system is being guided before the menu adds it.
		guidance.unlock_type = (SYSTEM_UNLOCK_LIST)sys.m_Id;
		if(NewGuidanceManage.GetInterface().addOne != null && NewGuidanceManage.GetInterface().addOne != null){
			NewGuidanceManage.GetInterface().addOne(sys);
		}
	}
}
