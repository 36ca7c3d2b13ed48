/*
 * Holds a lazily created singleton that queues stronger-equipment candidates and shows them as one
 * tip on the main UI. AddOneStrongerEquip and the EnterSceneFinished handler both call
 * ComeToMainSence, but only when BattleBase.singleton() is null. ComeToMainSence finds the anchor
 * transforms and, if candidates are queued, creates a StrongerEquipUI over the queue. That UI's
 * callback clears the queue and, if the player confirmed, dresses each entry. registListener must
 * run before scene events arrive; Destory unregisters and drops the instance.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

/// <summary>
/// Snapshot of one candidate: its type data, bag object and the extra info found for its gmid.
/// </summary>
public class StrongerEquipObj
{
	public Type_Object type_obj;
	public int typeID;
	public long newgmid;
	public int packId;
	public BagObject m_bagobj;
    public Equip_Info tempEquip;
}

/// <summary>
/// 负责处理MessageTip,所有MessageTip的提示按照优先级
/// </summary>
public class MessageTipManger
{
	private Transform panelBottomRight;
	private Transform panelBottomCenter;
	
	/// <summary>
	/// Pending candidates, at most one for each equip place among entries with a bag object and
	/// type data.
	/// </summary>
	private List<StrongerEquipObj> equipArr = new List<StrongerEquipObj> ();
	private Equip_Extra_Info m_equipextra;
	
	private StrongerEquipUI StrongerEquipTipUI;
	
	private MessageTipManger ()
	{
		m_equipextra = Equip_Extra_Info.getinstance ();
	}
	
	protected static MessageTipManger m_instance = null;
	public static MessageTipManger getinstance ()
	{
        if (m_instance == null) 
        	m_instance = new MessageTipManger ();
		return m_instance;
	}
	
	//////////////////////////////////////////////////////////////////////////
	public void registListener ()
	{
		ClientEvent.singleton ().registerEvent (EventId.EnterSceneFinished, new ClientEvent.EventDelegate (ReceiveEnterScneFinished));
	}
	
	public void Destory ()
	{
		ClientEvent.singleton ().unregisterEvent (EventId.EnterSceneFinished, new ClientEvent.EventDelegate (ReceiveEnterScneFinished));
		// The next getinstance call builds a fresh manager with an empty queue, and registListener
		// must be called again.
		m_instance = null;
	}
	
	//一些消息接受函数
	private void ReceiveEnterScneFinished (EventId id, EventBase event_base)
	{
		// A null battle singleton means the player is outside battle, so tips are held until then.
		if (BattleBase.singleton () == null) {
			ComeToMainSence ();
		}
	}
	
	private void ReSetEquipData ()
	{
		equipArr = new List<StrongerEquipObj> ();
	}
	
	private void CheckInitMainUI ()
	{
		// The lookup is retried on later calls for as long as MainUiObj is null.
		if (panelBottomRight == null) {
			GameObject obj = MainManage.GetInstance ().MainUiObj;
			if (obj != null) {
				panelBottomRight = obj.transform.Find ("Camera/Panel/RightBottom_AnChor");	
				panelBottomCenter = obj.transform.Find ("Camera/Panel/RightCenter_AnChor");	
			}
		}
	}
	
	// 战斗中,替换新的战斗装备
	public void AddOneStrongerEquip (int type, long newgmid, int packId)
	{
		StrongerEquipObj obj = new StrongerEquipObj ();
		Type_Object refType = Local_Type_Object.getInstance().GetObj((uint)type);
		BagObject bagObj = PlayerBagManager.getInstance ().GetObjectByGmid (newgmid);
		Equip_Info tempEquip = new Equip_Info ();
		// When no extra info exists for the gmid, TryGetValue leaves tempEquip null and the grade
		// check in the loop skips the comparison.
		m_equipextra.m_equip_extra.TryGetValue (newgmid, out tempEquip);
        obj.tempEquip = tempEquip;
		obj.m_bagobj = bagObj;
		obj.type_obj = refType;
		obj.typeID = type;
		obj.newgmid = newgmid;
		obj.packId = packId;
		bool bAdd = false;
		for (int i = 0; i < equipArr.Count; i++) {
			StrongerEquipObj data = equipArr [i];
			if (data != null)
				if (data.m_bagobj != null)
					if (data.type_obj != null) {
						if (data.m_bagobj.GetEquipPlace == bagObj.GetEquipPlace) {
							// Example: the existing entry has grade 5 and the new one grade 3, so
							// the new one is dropped. With 3 versus 5, or equal grades, the old
							// entry is removed and the new one added.
							if (data.tempEquip != null && tempEquip != null && data.tempEquip.grade > tempEquip.grade) {
								bAdd = true;
							} else {
								equipArr.RemoveAt (i);
							}
							// Breaking right after RemoveAt means the shifted indexes are never
							// visited.
							break;
						}
					}
		}
		
		if (!bAdd) {
			equipArr.Add (obj);
		}
		
		if (BattleBase.singleton () == null) {
			ComeToMainSence ();
		}
	}
	
	//____________________________________________________________
	//
	//				执行 检测
	//____________________________________________________________
	public void ComeToMainSence ()
	{
		CheckInitMainUI ();
		CheckTipShow ();
	}
	
	
	//检测Tip弹出的优先级
	private void CheckTipShow ()
	{
		// Queued equipment takes priority; the bag check runs only when nothing is queued.
		if (equipArr.Count > 0) {
			CheckShowbBatterEquip ();
		} else {
			checkShowBBagEnough ();
		}
	}
	
	private void CheckShowbBatterEquip ()
	{
		// Unity's null check is also true once the tip has destroyed itself, so a new tip can be
		// created after the old one closes.
		if (StrongerEquipTipUI == null) {
			GameObject template = Resources.Load ("ui/scene_prompt/StrongerEquip_UI") as GameObject;
			GameObject temp = GameObject.Instantiate (template) as GameObject;
			
			if (panelBottomCenter != null) {
				temp.transform.parent = panelBottomCenter;
				temp.transform.localScale = Vector3.one;
				temp.transform.localPosition = new Vector3(-5, -167, 0);
				
				StrongerEquipTipUI = temp.AddComponent<StrongerEquipUI> ();
				// The UI keeps this same list object, so entries added while it is open are in the
				// list passed back to the callback.
				StrongerEquipTipUI.SetEquipData (equipArr, EndShowTipStrongerEquip);	
			}
		}
	}
	
	private void checkShowBBagEnough (){
	}
		
	// 替换battle中装备回调 isSure  是否确认
	private void EndShowTipStrongerEquip (List<StrongerEquipObj> _equipArr, bool bDo)
	{
		// A new list is started before dressing, so the list being looped over is the one the UI
		// held.
		equipArr = new List<StrongerEquipObj> ();
		if (bDo) {
			for (int i = 0; i < _equipArr.Count; i++) {
				StrongerEquipObj data = _equipArr [i];
				PlayerBagManager.getInstance ().DressEquip (data.m_bagobj);
			}
			
			checkShowBBagEnough ();
		} else {
			checkShowBBagEnough ();
		}
	}
}
