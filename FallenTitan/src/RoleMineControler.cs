/*
 * Shows a mining tool on a player's body while the mining motion plays. Start fills a shared
 * per-profession table of attach bone and transform, then hooks onMiningBegin and onMiningEnd to
 * the mining animation. The first begin creates an empty holder under the bone and loads the tool
 * prefab into it; later begins only reactivate that holder, and each end hides it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

/***控制角色挖矿动作的控制器***/
public class RoleMineControler : MonoBehaviour
{
	//角色挖矿工具
	private GameObject m_Shovel;

	private Player m_Owner;	//动作所属角色

	class ShovelInfo
	{
		public string nodeName;
		public Vector3 offset;
		public Quaternion rorate;
		public Vector3 scale = Vector3.one;

		public ShovelInfo(string n, Vector3 of, Quaternion ro, Vector3 sc)
		{
			nodeName = n;
			offset = of;
			rorate = ro;
			scale = sc;
		}
	}
	/// <summary>
	/// Static and filled once by the first instance's Start, so all players share it; a profession
	/// without an entry never gets a tool.
	/// </summary>
	private static Dictionary<Profession, ShovelInfo> s_ShoveSetInfo = new Dictionary<Profession, ShovelInfo>();

	void Start()
	{
		//采集工具名称，偏移，旋转，缩放这些
		if (s_ShoveSetInfo.Count == 0)
		{
			s_ShoveSetInfo.Add(Profession.P_WARRIOR, new ShovelInfo("R_sk_wrist", new Vector3(0.278f, 0.905f, 0), Quaternion.Euler(0, -211.419f, -93.96f), new Vector3(60, 60, 60)));
			s_ShoveSetInfo.Add(Profession.P_MAGE, new ShovelInfo("sk_weapon_0", new Vector3(0, 0, 0), Quaternion.Euler(0, 0, 0), new Vector3(100, 100, 100)));
			s_ShoveSetInfo.Add(Profession.P_ARCHER, new ShovelInfo("nurbsCircle1", new Vector3(0, 0, 0), Quaternion.Euler(0, 90, 0), new Vector3(70, 70, 70)));
			s_ShoveSetInfo.Add(Profession.P_SAINTS, new ShovelInfo("cc0", new Vector3(0, 0, 0), Quaternion.Euler(0, -90, 0), new Vector3(600, 600, 600)));
		}
		// Needs a Player component on the same GameObject. Its animation controller must exist at
		// Start, or the mining events are never added.
		m_Owner = transform.GetComponent<Player>();
		AnimControler anim = m_Owner.getAnim();
		if (anim != null)
		{
			//添加挖矿动作，在特定帧显示出挖矿工具
			anim.addAnimEvent(RoleMotionType.RMT_Mining, 0, onMiningBegin);
			anim.addAnimEvent(RoleMotionType.RMT_Mining, -1, onMiningEnd);
		}
	}

	void onMiningBegin(RoleMotionType motion,float time)
	{
		//生成挖矿工具并加载
		if (m_Shovel == null)
		{
			Profession job = m_Owner.getProfessionId();
			ShovelInfo info = null;
			if (s_ShoveSetInfo.TryGetValue(job, out info))
			{
				// If the body is not loaded yet, nothing is created, so a later mining start tries
				// again.
				if (m_Owner.bodyObj == null)
					return;
				GameObject parent = Helper.findChild(m_Owner.bodyObj, info.nodeName);
				if (parent == null)
				{
					Helper.LogError("RoleMineControler error,shovel parent not find!:" + m_Owner.obj.name);
					return;
				}

				m_Shovel = new GameObject("shovel");
				m_Shovel.transform.parent = parent.transform;
				m_Shovel.transform.localPosition = info.offset;
				m_Shovel.transform.localRotation = info.rorate;
				m_Shovel.transform.localScale = info.scale;

				StartCoroutine(loadShovel(m_Shovel.transform));
			}
		}
		else
		{
			m_Shovel.SetActive(true);
		}
	}

	IEnumerator loadShovel(Transform parent)
	{
		//暂时写死资源名字和路径，后面改为可配置后再修改
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		// The loaded tool is parented under the holder, so it inherits the per-profession offset,
		// rotation and scale; its layer is then set to match the owner's.
		yield return StartCoroutine(Helper.loadObject("anim/character/chutou.prefab", holder, parent.gameObject));

		//设置层级，这样在输出相机中就不会消失了
		if (holder.obj != null)
			GTSceneManager.SetLayerRecursively(holder.obj, (int)m_Owner.layer);
	}

	void onMiningEnd(RoleMotionType motion, float time)
	{
		//动作播放结束，隐藏工具，为避免重新加载导致的卡顿
		if (m_Shovel != null)
			m_Shovel.SetActive(false);
	}

	void Update()
	{

	}
}
