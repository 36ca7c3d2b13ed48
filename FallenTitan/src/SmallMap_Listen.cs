/*
 * Keeps minimap markers in step with the characters in the scene. Start hides a template sprite
 * and registers handlers for role create, die, destroy and move events. The create handler clones
 * the template for each character that gets an icon and stores it in map_list; move events
 * reposition it, and die or destroy events remove it. Update throttles the scene's map refresh
 * and, every two seconds, resets task icons through setAllNpc and then marks NPC markers by task
 * state, so the reset must come before the marking.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using PBMessage;

/* 
 * 地图任务标记生成 
 * 
 * */

public class SmallMap_Listen : MonoBehaviour {


	
	/// <summary>
	/// Hidden sprite that every marker is cloned from; clones are parented beside it, so their
	/// localPosition is in the same map space.
	/// </summary>
	GameObject template ;
	
	/// <summary>
	/// World units to minimap pixels; world x and z map to map x and y, so (10, 0, 5) gives (40,
	/// 20).
	/// </summary>
	const float m_scale =  4;

	/// <summary>
	/// Keyed by type id for NPCs and by instance id for everything else, so two NPCs of one type
	/// share a key.
	/// </summary>
	Dictionary<int,GameObject > map_list;

	/// <summary>
	/// Seconds accumulated since the last character position refresh.
	/// </summary>
	float updateMap;
	
	/// <summary>
	/// Seconds accumulated since the last task marker refresh.
	/// </summary>
	float updateSmall;

	private GameObject smallMap_obj;

	void Start () 
	{
		map_list = new Dictionary<int, GameObject>();
		template = transform.Find("map/Panel map/smallmap/AllPoint/red").gameObject;
		
		smallMap_obj = transform.Find("map/Panel map/smallmap").gameObject;
		
		// On this early return no events are registered, so no markers are ever created.
		if(template == null || smallMap_obj== null)
		{
			Helper.LogError("SmallMap_Listen.cs  template is null ..!!");
			return;
		}
		
		// Only clones are shown; each clone is switched on when it is created.
		template.SetActive(false);
		
		ClientEvent.singleton().registerEvent(EventId.RoleCreate, EventCrateCharacter);
		
		// Die and destroy share one handler, since both remove the marker.
		ClientEvent.singleton().registerEvent(EventId.RoleDie, EventDestroyCharacter);
		
		ClientEvent.singleton().registerEvent(EventId.RoleDestroy, EventDestroyCharacter);
		
		ClientEvent.singleton().registerEvent(EventId.RoleMove, EventDelegate);
	}
	
	void OnDestroy()
	{
		ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, EventCrateCharacter);
		
		ClientEvent.singleton().unregisterEvent(EventId.RoleDie, EventDestroyCharacter);
		
		ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, EventDestroyCharacter);
		
		ClientEvent.singleton().unregisterEvent(EventId.RoleMove, EventDelegate);
	}
	
	void Update () 
	{
		//刷新地图上人物位置
		updateMap += Time.deltaTime;
		// Character positions are refreshed every 0.1 seconds, task markers every 2 seconds.
		if(updateMap >= 0.1f)
		{
			// Resetting to zero rather than subtracting drops any time past the threshold.
			updateMap = 0.0f;
			if (FTCharacterManager.GetManager().GetScene() != null)
			{
				FTCharacterManager.GetManager().GetScene().UpdateMap();
			}
		}
		
		//刷新小地图任务标记

		updateSmall += Time.deltaTime;
		if(updateSmall >=2f)
		{
			
			updateSmall =0.0f;
			if (FTCharacterManager.GetManager().GetScene() != null)
			{
				//小地图的旋转角度
				float angle = -FTCharacterManager.GetManager().GetScene().smallMap_angle;
				//刷新任务标记
				UpdateTaskNPC(angle);
			}
		}
	}
	/// <summary>
	/// Task NPC ids are compared with map_list keys, which for NPCs are type ids. Every marker,
	/// including those of monsters and players, is rotated once per task, so with no tasks nothing
	/// is rotated.
	/// </summary>
	public void UpdateTaskNPC(float angle)
	{
		// Markers are only updated outside battle, when BattleBase.singleton() is null.
		if(BattleBase.singleton() != null || TaskModel.m_task_data == null || TaskModel.m_task_data.m_all_task == null)
			return;
		//先将除普通任务标记外的标记都置为普通标记
		setAllNpc();
		
		List<GMTask> taskList = TaskModel.m_task_data.m_all_task;
		
		for(int i =0; i<taskList.Count; i++)
		{
			GMTask oneTask = taskList[i];
			
			foreach(KeyValuePair<int , GameObject> pair  in map_list)
			{
				
				GameObject obj = pair.Value;
				
				UISprite UIobj = obj.GetComponent<UISprite>();
				
				if(UIobj == null)
					continue;
				
				// State 0 is offered, 1 is accepted but unfinished, 2 is ready to hand in.
				if(pair.Key == oneTask.m_AcceptNPC  && oneTask.m_State == 0 && UIobj.spriteName.Equals("npc"))
				{
					UIobj.spriteName = "question";
				}else if(pair.Key == oneTask.m_CommitNPC && oneTask.m_State == 1 && UIobj.spriteName.Equals("npc"))
				{
					UIobj.spriteName = "task_not";
				}else if(pair.Key == oneTask.m_CommitNPC && oneTask.m_State == 2 && UIobj.spriteName.Equals("npc"))
				{
					UIobj.spriteName = "task_end";
				}
				
				// Counter-rotates markers against the map rotation so their icons stay upright.
				obj.transform.localEulerAngles = new Vector3(0f,0f,angle);
				
				// Resizes the sprite to its native size after a possible sprite change.
				UIobj.MakePixelPerfect();
			}
		}
	}
	
	/// <summary>
	/// Returns true as soon as any task accepted at npcId is still in state 0.
	/// </summary>
	bool getNowTaskState_1(uint npcId)
	{
		if(TaskModel.m_task_data == null || TaskModel.m_task_data.m_all_task == null)
			return false;
		List<GMTask> taskList =  TaskModel.m_task_data.m_all_task;
		for(int i = 0; i< taskList.Count ; i++)
		{
			GMTask oneTask = taskList[i];
			if( oneTask.m_AcceptNPC == npcId && oneTask.m_State == 0)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Returns true as soon as any task handed in at npcId is in state 2.
	/// </summary>
	bool getNowTaskState_2(uint npcId)
	{
		if(TaskModel.m_task_data == null || TaskModel.m_task_data.m_all_task == null)
			return false;
		List<GMTask> taskList =  TaskModel.m_task_data.m_all_task;
		for(int i = 0; i< taskList.Count ; i++)
		{
			GMTask oneTask = taskList[i];
			if( oneTask.m_CommitNPC == npcId && oneTask.m_State == 2)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Only the three task icons revert to npc; monster, boss and player markers keep their
	/// sprites.
	/// </summary>
	void setAllNpc()
	{
		foreach(KeyValuePair<int , GameObject> pair  in map_list)
		{
			
			GameObject obj = pair.Value;
			
			UISprite UIobj = obj.GetComponent<UISprite>();
			
			if(UIobj.spriteName.Equals("question") || UIobj.spriteName.Equals("task_not") || UIobj.spriteName.Equals("task_end"))
			{
				UIobj.spriteName = "npc";
			}
		}
	}
	void EventCrateCharacter(EventId eve,EventBase eveData)
	{
		// Obstacles, machines and summons get no marker.
		if(eve != EventId.RoleCreate || eveData.ch.type == CharacterType.CT_Obstacles || 
		   eveData.ch.type == CharacterType.CT_Machine || eveData.ch.type== CharacterType.CT_Summoning)
			return;
		
		Character ch = eveData.ch;
		
		// The local player gets no marker.
		if(ch.id ==  FTPlayerLocal.roleInfo.m_RoleID)
			return ;
		
		string png_posion = getPlayerPosition(ch);
		
		// An empty name means the character type has no minimap icon.
		if(png_posion == string.Empty)
			return;
		// This typeId range and id 0 get no marker.
		if(ch.typeId >=1700055 && ch.typeId <=1700058 || ch.id == 0)
			return;
		
		GameObject temp = Instantiate(template) as GameObject;
		
		temp.SetActive(true);
		
		temp.transform.parent = this.template.transform.parent;
		
		temp.transform.localScale = template.transform.localScale;
		
		temp.transform.position = template.transform.position;
		
		int id;
		
		if(ch.type ==CharacterType.CT_Npc)
		    id = ch.typeId;
		else 
			id = ch.id;
		temp.name = id.ToString();
		
		UISprite pointSprite = temp.GetComponent<UISprite>();
		
		if(pointSprite == null)
			return;
		
		pointSprite.spriteName = png_posion;
		
		pointSprite.MakePixelPerfect();
		
		// Height y is dropped; a character at (10, 7, 5) lands at (40, 20, 0), the same as at (10,
		// 0, 5).
		Vector3 pos = new Vector3(ch.pos.x, ch.pos.z, 0.0f) * m_scale;

		temp.transform.localPosition = pos;
		
		// A second NPC of the same type shares the key, so its marker replaces the earlier one.
		GameObject old = null;
		if(map_list.TryGetValue(id , out old))
			Destroy(old);
		map_list[id] = temp;
	}
	
	void EventDestroyCharacter(EventId eve,EventBase eveData)
	{
		if(eve != EventId.RoleDie && eve != EventId.RoleDestroy)
			return;
		int id ;
		if(eveData.ch.type == CharacterType.CT_Npc)
			id = eveData.ch.typeId;
		else
			id = eveData.ch.id;
		
		GameObject obj = null;
		
		// The same key rule as at creation must be used, or the marker is never found and removed.
		if(map_list.TryGetValue(id , out obj))
		{
			Destroy(obj);
			
			map_list.Remove(id);
		}
	}
	
	/// <summary>
	/// Move events for characters without a marker are ignored.
	/// </summary>
	void EventDelegate(EventId eve,EventBase eveData)
	{
		if(eve != EventId.RoleMove)
		return;
		Vector3 pos = eveData.ch.pos;
		int id ;
		
		if(eveData.ch.type == CharacterType.CT_Npc)
			id = eveData.ch.typeId;
		else
			id = eveData.ch.id;
		GameObject obj = null;
		
		if(map_list.TryGetValue(id , out obj))
		{
			Vector3 cha_pos = new Vector3(pos.x , pos.z , 0.0f) *m_scale;
			obj.transform.localPosition = cha_pos;
		}
	}
	
	
	/// <summary>
	/// Bosses are monsters whose monsterType is MT_BOSS; machines, obstacles and any type not
	/// listed return empty.
	/// </summary>
	string getPlayerPosition(Character ch )
	{
		CharacterType type = ch.type;
		
		string str = string.Empty;
		
		switch(type)
		{
			case CharacterType.CT_Machine :
				break;
			case CharacterType.CT_Monster :
				str = "monster";
				
				if(ch.monsterType == MonsterType.MT_BOSS)
					str = "boss";
				
				break;
			case CharacterType.CT_Npc :
				str = "npc";
				break;
			case CharacterType.CT_Obstacles :
				break;
			case CharacterType.CT_Player :
				str = "player";
				break;
		}
		
		return str;
	}
}
