/*
 * Keeps one Mine per server mine id, adding mines from add notifications and destroying them from
 * disappear notifications. The mining UI listener found under the UI camera is handed to each new
 * mine.
 */
using UnityEngine;
using PBMessage;
using FallenTitan;
using System.Collections.Generic;
using ZalveFen;
using System.Text;

public class MiningManager : MonoBehaviour {
	private MiningUiListener m_Ui;
	private Dictionary<long,Mine> m_MineData = new Dictionary<long, Mine>();
	// Use this for initialization
	void Start () {
		MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_MINE_ADD_NOTIFY, this.addMine);
		MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_MINE_DISAPEAR_NOTIFY, this.removeMind);
		Camera cam =  FTSceneManager.GetManager().getMainScene().getUICamera();
		if(cam != null)
		{
			Transform ui = cam.transform.Find("Panel/mining");
			if(ui != null)
			{
				m_Ui = ui.GetComponent<MiningUiListener>();
			}
		}
		FTSceneMain ssc = FTSceneManager.GetManager().getMainScene();
		if(m_Ui == null)
		{
			// A missing UI listener is logged only when there is no main scene or it is in battle.
			if(ssc == null || ssc.isBattle())
			{
				Helper.LogError("MiningManager error!ui listener is not exists!");
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	void OnDestroy()
	{
		MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_MINE_ADD_NOTIFY, this.addMine);
		MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_MINE_DISAPEAR_NOTIFY, this.removeMind);
	}
	/// <summary>
	/// A mine with id 42 gets the name "mine42". Dictionary.Add throws on a repeated id, so callers
	/// must skip ids already in m_MineData.
	/// </summary>
	public void add(GM_Mine data)
	{
		StringBuilder nameBuild = new StringBuilder("mine");
		nameBuild.Append(data.mineId);
		GameObject go = new GameObject(nameBuild.ToString());
		Mine mine = go.AddComponent<Mine>();
		mine.transform.parent = this.transform;
		mine.init(data,m_Ui);
		m_MineData.Add(data.mineId,mine);
	}
	void addMine(FTGameClient client,GTNetPacket packet)
	{
		GM_AddMine pkt = FTGameClient.DeserializeProtoBuf<GM_AddMine>(packet);
		for(int i = 0; i != pkt.mines.Count; i ++)
		{//已经存在不再添加
			if(!m_MineData.ContainsKey(pkt.mines[i].mineId))
			{
				add(pkt.mines[i]);
			}
		}
	}
	void removeMind(FTGameClient client,GTNetPacket packet)
	{
		GM_MineDisapear pkt = FTGameClient.DeserializeProtoBuf<GM_MineDisapear>(packet);
		Mine mine = null;
		// An unknown id is ignored.
		if(m_MineData.TryGetValue(pkt.mineId,out mine))
		{
			Destroy(mine.gameObject);
			m_MineData.Remove(pkt.mineId);
		}
	}
}
