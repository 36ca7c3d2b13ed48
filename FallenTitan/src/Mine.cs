/*
 * Places a mine object at a server-given position and lets the local player mine it through a
 * button and the shared mining UI. init positions the object and starts loadMine, which loads the
 * model and hides its button. For the player's own mines, loadMine also subscribes onSelfMove to
 * show the button when the player comes near. onTouch starts the mining motion and UI, and
 * registers onBeattack and onMotionChange to cancel it. onMiningCom finishes by asking the server
 * to mine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class Mine : MonoBehaviour {
	private MiningUiListener m_Ui;
	private long m_Id;
	private bool m_IsSelf = false;
	private Renderer m_Render;
	private GameObject m_MineButton;
	private Transform m_ButtonTran;
	private Transform m_Tran;
	// Use this for initialization
	void Start () {
		m_Tran = transform;
	}
	/// <summary>
	/// The gap is measured from the player's edge: at distance 3 with radius 1 the gap is 2, above
	/// 1.5, so the button hides. Both branches use m_MineButton, which is set before this handler
	/// is registered.
	/// </summary>
	private void onSelfMove(EventId eveId,EventBase data)
	{
		if(m_MineButton.activeSelf)
		{
			if(Vector3.Distance(m_Tran.position,data.ch.pos) - data.ch.radius > 1.5f)
			{
				m_MineButton.SetActive(false);
				m_Ui.endLead(false);
			}
			else
			{
				m_Ui.onRoleMove(m_ButtonTran.position);
			}
		}
		else
		{
			if(Vector3.Distance(m_Tran.position,data.ch.pos) - data.ch.radius <= 1.5f)
			{
				m_MineButton.SetActive(true);
				// The guide opens only until the first finished mining sets hasMineLead.
				if(!LocalConfig.singleton().GetConfig().hasMineLead)
				{
					m_Ui.startLead(m_ButtonTran.position);
				}
			}
		}
	}
	void OnDestroy()
	{
		ClientEvent.singleton().unregisterEvent(EventId.BeAttack,onBeattack);
		ClientEvent.singleton().unregisterEvent(EventId.RoleMove,onSelfMove);
	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Server coordinates are converted to world space and then dropped to the character height.
	/// </summary>
	public void init(GM_Mine data,MiningUiListener ui)
	{
		Vector3 pos = FTCharacterManager.GetManager().PosServerToWorld(new Vector2(data.posX, data.posY),0);
        transform.position = FTCharacterManager.GetManager().ComputeCharacterPosY(pos);
		m_IsSelf = data.isSelf == 0 ? false : true;
		m_Id = data.mineId;
		m_Ui = ui;
		StartCoroutine(loadMine());
	}
	void onBeattack(EventId eveId,EventBase data)
	{//受击后停止挖矿
		if(m_Ui != null)
		{
			m_Ui.stopMining();
		}
		FTPlayerLocal.Instance().toIdle();
		ClientEvent.singleton().unregisterEvent(EventId.BeAttack,onBeattack);
	}
	/// <summary>
	/// This handles the first motion change during mining, then removes itself so later changes are
	/// ignored.
	/// </summary>
	void onMotionChange(RoleMotionType motion, float time)
	{
		if(m_Ui != null)
		{
			m_Ui.stopMining();
		}
		FTPlayerLocal.Instance().getAnim().removeAnimEvent(RoleMotionType.RMT_Mining, -1, onMotionChange);
	}
	/// <summary>
	/// The first completed mining saves hasMineLead to the config file, so the guide stays closed
	/// in later sessions.
	/// </summary>
	void onMiningCom()
	{
		FTPlayerLocal.Instance().toIdle();
		GM_RequestMining data = new GM_RequestMining();
		data.mineId = m_Id;
		if(!LocalConfig.singleton().GetConfig().hasMineLead)
		{
			LocalConfig.singleton().GetConfig().hasMineLead = true;
			LocalConfig.singleton().writeFile();
			m_Ui.endLead(true);
		}
		FTClientManager.GetManager().SendProtoBuf<GM_RequestMining>(GameMessage.GM_MINING_REQUEAST, data);		
	}
	/// <summary>
	/// Without a UI listener this only turns the player and hides the button, and mining never
	/// starts.
	/// </summary>
	public void onTouch()
	{
		FTPlayerLocal.Instance().dir = m_Tran.position - FTPlayerLocal.Instance().pos;
		m_MineButton.SetActive(false);
		if(m_Ui != null)
		{
			FTPlayerLocal.Instance().getAnim().gotoMotion(RoleMotionType.RMT_Mining);
			m_Ui.startMining(onMiningCom,m_ButtonTran.position);
			m_Ui.endLead(false);
			ClientEvent.singleton().registerEvent(EventId.BeAttack,onBeattack,FTPlayerLocal.Instance());
			FTPlayerLocal.Instance().getAnim().addAnimEvent(RoleMotionType.RMT_Mining, -1, onMotionChange);
		}
	}
	IEnumerator loadMine()
	{
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return StartCoroutine(Helper.loadObject("model/mine/kuangshi.prefab", holder,gameObject));
		if(holder.obj != null && holder.obj.GetComponent<Renderer>() != null)
		{
			GTSceneManager.SetLayerRecursively(gameObject,(int)GTSceneManager.LAYER.Mine);
			m_Render = holder.obj.GetComponent<Renderer>();
			// Mines that are not the player's are drawn 30% opaque.
			if(m_Render != null && !m_IsSelf)
			{
				m_Render.material.color = new Color(1,1,1,0.3f);
			}
		}
		// init runs before Start, so m_Tran may still be unset here.
		if(m_Tran == null)
		{
			m_Tran = transform;
		}
		Transform buttonTran = m_Tran.Find("kuangshi(Clone)/uiButton");
		if(buttonTran != null)
		{
			m_ButtonTran = buttonTran;
			m_MineButton = m_ButtonTran.gameObject;
			m_MineButton.SetActive(false);
            if (m_IsSelf)
            {
                ClientEvent.singleton().registerEvent(EventId.RoleMove, onSelfMove, FTPlayerLocal.Instance());
            }
        }
	}
}
