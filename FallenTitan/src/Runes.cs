/*
 * Represents a rune pickup in the scene. createRunes makes a GameObject, and init records the ids,
 * starts loading the model named in the type_runes table, and adds a trigger box on the drop-item
 * layer. Start and OnDestroy broadcast the RunesCreate and RunesDestroy events. Any trigger
 * contact sends a GM_PLAYER_GET_RUNES request with the gmid and type id, then destroys the object.
 */
using UnityEngine;
using System.Collections;
using System.Text;

using ZalveFen;
using PBMessage;

/// <summary>
/// 为符文新建的类,表现用
/// </summary>
class Runes : MonoBehaviour
{
	#region public method
	/// <summary>
	/// 创建符文主方法,必须在主线程调用
	/// </summary>
	public static Runes createRunes(int gmid, int typeId, Vector3 pos, Transform par)
	{
		//先创建资源
		GameObject go = new GameObject("runes_" + gmid + "_" + typeId);
		//添加到特殊位置
		go.transform.parent = par;
		go.transform.position = pos;

		// init runs here, before Start, so the ids are already set when Start sends the
		// RunesCreate event.
		Runes itemContr = go.AddComponent<Runes>();
		//init
		itemContr.init(gmid, typeId);

		return itemContr;
	}

	#endregion public method

	#region property

	public Vector3 pos
	{
		// m_Tran is set in Start, so pos can be read only after Start has run.
		get { return m_Tran.position; }
	}

	public int gmid
	{
		get { return m_Gmid; }
	}

	public string describe
	{
		get { return m_Discribe; }
	}

	#endregion property

	#region protected methods

	void Start()
	{
		//初始化tran
		m_Tran = transform;

		//通知其他模块符文已经创建完毕
		ClientEvent.singleton().sendEvent(EventId.RunesCreate, new RunesEvent(this));
	}

	void init(int gmid, int typeId)
	{
		m_Gmid = gmid;
		m_TypeId = typeId;

		//添加显示
		FTSceneManager.GetManager().StartCoroutine(this.loadShow());

		//添加碰触区域
		BoxCollider collider = gameObject.AddComponent<BoxCollider>();
		// The box keeps its default unit size and is raised 1.35 units above the object's origin.
		collider.center = new Vector3(0, 1.35f, 0);
		collider.isTrigger = true;
		//设置layer给角色用
		GTSceneManager.SetLayerRecursively(gameObject, GTSceneManager.GetLayer(GTSceneManager.LAYER.DROP_ITEM));
	}

	/// <summary>
	/// 异步加载符文显示
	/// </summary>
	IEnumerator loadShow()
	{
		StringBuilder sql = new StringBuilder();
		sql.AppendFormat("select * from type_runes where id={0}", m_TypeId);
		localItem tableData = null;
		string modelName = string.Empty;

		if (LocalConifg.getInstance() != null)
			LocalConifg.getInstance().getLocalItem(sql.ToString(), out tableData);

		if (tableData != null && tableData.read())
		{
			modelName = tableData.getByColumnName("model", string.Empty);
			m_Discribe = tableData.getByColumnName("describe", string.Empty);
		}

		//读取资源路径下的模型
		StringBuilder resPath = new StringBuilder();
		resPath.AppendFormat("anim/fuwen/{0}.prefab", modelName);

		GTResourceManager.GameObjectHolder objHolder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(objHolder, resPath.ToString(), true));

		//检查预设是否读取成功
		if (this == null)
		{
			// The coroutine runs on the scene manager, so it keeps going after this object is
			// destroyed; in that case the newly created model is destroyed rather than left
			// without a parent.
			if (objHolder.obj != null)
				Destroy(objHolder.obj);
			yield break;
		}
		Transform par = transform;
		if (par == null)
			yield break;

		if (objHolder.obj == null)
			yield break;
		//挂载
		Transform showTran = objHolder.obj.transform;
		showTran.parent = par;
		showTran.localPosition = Vector3.zero;
		showTran.localRotation = Quaternion.identity;
		showTran.localScale = Vector3.one;

		// The layer is applied again so the newly attached model and its children also get the
		// drop-item layer.
		GTSceneManager.SetLayerRecursively(gameObject, GTSceneManager.GetLayer(GTSceneManager.LAYER.DROP_ITEM));	
	}

	void OnDestroy()
	{
		ClientEvent.singleton().sendEvent(EventId.RunesDestroy, new RunesEvent(this));
	}

	/// <summary>
	/// Fires for any collider that touches the trigger; the other collider is not checked.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		//发送获取符文请求给逻辑层
		sendGetRunes();

		//销毁游戏对象
		Runes.Destroy(gameObject);
	}

	void OnTriggerStay(Collider other)
	{
		//发送获取符文请求给逻辑层
		sendGetRunes();

		//销毁游戏对象
		Runes.Destroy(gameObject);
	}

	/// <summary>
	/// 请求拾取符文
	/// </summary>
	void sendGetRunes()
	{
		GM_Runes msg = new GM_Runes();
		//添加操作的符文信息
		msg.gmid = m_Gmid;
		msg.typeId = m_TypeId;

		// The request identifies the rune only by gmid and typeId.
		FallenTitan.FTClientManager.GetManager().SendProtoBuf<GM_Runes>(GameMessage.GM_PLAYER_GET_RUNES, msg);
	}

	#endregion protected methods

	#region private member
	private int m_Gmid;
	private int m_TypeId;
	private Transform m_Tran;

	//提示描述信息
	private string m_Discribe = string.Empty;

	#endregion private member
}
