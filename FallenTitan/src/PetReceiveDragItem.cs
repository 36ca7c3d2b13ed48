/*
 * Acts as a team slot for fighting pets: dropping a dragged pet item on it sends a fight request,
 * and dragging out of the slot can send a rest request. Both paths fill a GM_NewPetFight message
 * with the slot's pet gmid, team and m_type and pass it to the pet-info model as
 * "SendPetFightRequest".
 */
using UnityEngine;

public class PetReceiveDragItem : MonoBehaviour 
{
	private BaseModel m_model;
	public GameObject Obj_range;
	public int team;
	/// <summary>
	/// 0 after ClearData, 1 for fight, 2 for rest.
	/// </summary>
	private int m_type;
	private bool IsDrag;
	private PetInfo m_petinfo;
	
	// Use this for initialization
	void Start () 
	{
		m_model=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_pet_info);
	}
	
	public void SetPetInfo(PetInfo info)
	{
		// Null is ignored, so ClearData is the way to empty the slot.
		if(info!=null)
		{
			m_petinfo=info; 
		}
	}
	
	void OnDrop(GameObject dragobj)
	{
		if(dragobj==null)
		{
			return ;
		}
		
		DragItemPlugs plug=dragobj.GetComponent<DragItemPlugs>();
		if(plug==null)
		{
			return ;
		}
		
		// Only drops that started an item drag in DragItemPlugs count; a plain tap or scroll is
		// ignored.
		bool isDrag=plug.Isdrag;
		if(!isDrag)
		{
			return ;
		}
		
		PetInfoSave p=dragobj.GetComponent<PetInfoSave>();
		if(p!=null)
		{
			PetInfo info=p.SavePetInfo;
			if(info==null)
			{
				// For an item without pet data, a localized prompt is shown and no request is
				// sent.
				PromptMessage.GetInterface().notifyOneEvent(Localization.Localize("pet_label 12"));
				return; 
			}
			SetPetInfo(info);
			PetFight();
		}
	}
	
	void OnPress(bool isPressed)
	{
		if(isPressed==false)
		{
			if(IsDrag)
			{
				DragFinish();
			}
			IsDrag=false;
		}
	}
	
	void OnDrag(Vector2 delta)
	{
		IsDrag=true;
	}
	
	public void UpdatePetIcon()
	{
		if(m_petinfo==null||m_petinfo.typeid==0)
		{
			return ;
		}
		string ss="normal";
		Type_Object to=Local_Type_Object.getInstance().GetObj((uint)m_petinfo.typeid);
		if(to!=null)
		{
			ss=to.m_objecticon;	
		}
		Transform t=Helper.ChangeTexture(transform,"icon",ss);
		if(t!=null)
		{
			t.localScale=new Vector3(75f,75f,1f);	
		}
		// The frame sprite follows the advance value; for example, advance 3 gives "PetYellow_3".
		Helper.ChangeSprite(transform,"dikuang","PetYellow_"+m_petinfo.advance);
		Helper.SetVisible(transform,"dikuang",true);
	}
	
	void SendRequestToSever()
	{
		if(m_petinfo==null)
		{
			return ;	
		}
		
		if(m_model!=null)
		{
			PBMessage.GM_NewPetFight petfight=new PBMessage.GM_NewPetFight();
			petfight.gmid=m_petinfo.gmid;
			petfight.team=team;
			petfight.type=m_type;
			m_model.notifyfunction("SendPetFightRequest",petfight);
		}
	}

	void DragFinish()
	{
		if(Obj_range==null)
		{
			return ;
		}
		// The rest request is sent only when JudgeIsInWindow reports true for Obj_range.
		if(FallenTitan.FTFunctionClass.JudgeIsInWindow(Obj_range))
		{
			PetNotFight();
		}
	}
	
	void PetNotFight()
	{
		//宠物休息
		m_type=2;//宠物休息
		SendRequestToSever();
	}
	
	void PetFight()
	{
		//宠物出战
		m_type=1;//宠物出战
		// Lets the filled slot's pet be dragged out in either direction.
		SetDragInfo(true,true);
		SendRequestToSever();
	}

	public void ClearData()
	{
		m_petinfo=null;
		m_type=0;
		Transform icon=transform.Find("icon");
		if(icon!=null)
		{
			UITexture t=icon.GetComponent<UITexture>();
			if(t!=null)
			{
				t.mainTexture=null;
				t.material=null;
			}
		}
		Helper.SetVisible(transform,"dikuang",false);
	}
	
	void SetDragInfo(bool x,bool y)
	{
		DragItemPlugs plug=transform.GetComponent<DragItemPlugs>();
		if(plug==null)
		{
			plug=gameObject.AddComponent<DragItemPlugs>();
		}
		plug.drag_x=x;
		plug.drag_y=y;
	}
}
