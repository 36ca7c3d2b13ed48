/*
 * Runs a center gang-fight battle: loading the UI shows the GangFight panel and caches its center
 * result object, and a GM_CENTERBATTLE_START message then reveals that object. Each player
 * character gets a team marker prefab, loaded asynchronously and tracked so destory can remove it
 * along with the message handler.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using UnityEngine;

public class UnionCenterFightBattle : BattleBase
{	
	GameObject center_obj;

	List<GameObject> list_obj;

	public UnionCenterFightBattle(int fBId) : base(fBId, BATTLETYPE.BATTLE_GANGFIGHT_CENTER)
	{
		list_obj = new List<GameObject>();
		MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_CENTERBATTLE_START, OpenCenterDoor);
	}	
	
	public override void onLoadUI( GameObject obj )
	{
		GameObject find_obj = obj.transform.Find("Camera/Panel/GangFight").gameObject;
		find_obj.SetActive(true);
		center_obj = obj.transform.Find("Camera/Panel/GangFight/result/center").gameObject;
	}

    void OpenCenterDoor(FTGameClient client,GTNetPacket packet)
    {
		// If the message arrives before onLoadUI has run, it is dropped and the center object
		// stays hidden.
		if(center_obj==null) return;

		center_obj.SetActive(true);
    }

	public override BattleUiPlugType[] allUiPlugs() 
	{
		return new BattleUiPlugType[] {
			BattleUiPlugType.BUP_PvpHp,
			BattleUiPlugType.BUP_CountDown,
			BattleUiPlugType.BUP_Pause,
		};
	}

	public override void onRoleCreate( Character ch )
	{
		if (ch.type == CharacterType.CT_Player) 
		{
			// Any markers already on the character are destroyed first, so calling this again for
			// the same character leaves only the new one.
			Transform yelloCol = ch.tran.Find("TemaColor");
			if(yelloCol!=null) UnityEngine.Object.Destroy(yelloCol.gameObject);
			
			Transform blueCol = ch.tran.Find("TemaBlueColor");
			if(blueCol!=null) UnityEngine.Object.Destroy(blueCol.gameObject);

			// Only characters sharing the local player's stand point get TemaColor; all others get
			// TemaBlueColor.
			if (ch.standPoint == FTPlayerLocal.Instance().standPoint)
			{
				FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaColor", ch.obj));
			}
			else
			{
				FTSceneManager.GetManager().StartCoroutine(LoadByName("TemaBlueColor", ch.obj));
			}
		}
	}

	private System.Collections.IEnumerator LoadByName(string Path, GameObject parent)
	{
		string resName = Path;
		// For example, "TemaColor" becomes "ui/scene_3V3/TemaColor.prefab".
		resName = "ui/scene_3V3/" + resName + ".prefab";
		
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObjectFromResource(resName, holder, parent));

		if (holder.obj == null) yield break;
		
		holder.obj.transform.localRotation = Quaternion.Euler(new Vector3(270f, 0f, 0f));
		
		// Naming the object after Path lets the Find calls in onRoleCreate locate it later.
		holder.obj.name = Path;
		
		list_obj.Add(holder.obj);
	}

	protected override void destory()
	{
		base.destory ();

		MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_CENTERBATTLE_START, OpenCenterDoor);

		for(int i=0;i<list_obj.Count;i++)
		{
			GameObject.Destroy(list_obj[i]);
		}

		list_obj.Clear();
	}
}
