/*
 * Controls a gold or item drop in the world. Start loads a model chosen by drop kind, scatters it,
 * builds a trigger sized from the model and, for items, adds a highlight effect. Update times the
 * move and create events, then after two seconds pulls the drop toward the local player once they
 * are close. Pickup by proximity or trigger sends a request and destroys the object, and OnDestroy
 * broadcasts that. Model names per subkind are read from the local database and cached statically.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;

public class FTDropItem : MonoBehaviour
{
    /// <summary>
    /// Built fresh in pickUp; gold uses id -1 and carries the amount in count.
    /// </summary>
    private PickUpItem item;
    public uint dropId;
    public Type type = Type.Gold;
    public int id;
    public int count;
    public int forgeLv;
    /// <summary>
    /// Seconds since spawn; it gates move events, trigger pickup and homing.
    /// </summary>
    private float m_StartTime = 0;
    /// <summary>
    /// Pushed to 10 after the create event so the event fires only once.
    /// </summary>
    private float m_ShowNameTime = 0;
    /// <summary>
    /// Height of the model's fitted box, exposed through height.
    /// </summary>
    private float m_Height;
    /// <summary>
    /// Transform that homes toward the player: the loaded model for gold, this object for items;
    /// null until Start finishes loading.
    /// </summary>
    public Transform m_Tran;
    private bool m_IsMove;
    /// <summary>
    /// Shared by all drops; it only gains entries after a successful database read.
    /// </summary>
    private static Dictionary<int, string> m_ModuleInfo = new Dictionary<int, string>();
    private readonly float m_PickTime = 1;

    public enum Type
    {
        Gold,
        Item
    }

    private string getModuleName()
    {
        if (type == Type.Item)
        {
            Type_Object itemtype = Local_Type_Object.getInstance().GetObj((uint)id);
            if (itemtype == null)
            {
                return "DL_baoguo.prefab";
            }
            string DLname = getModuleAssert(itemtype.m_subkind);
            return DLname;
        }
        else if (type == Type.Gold)
        {
            // Example: a count of 500 gives the small coin model, 501 to 5000 the medium one, and
            // 5001 or more the large one.
            if (count <= 500)
                return "DL_xiaoliangyinbi.prefab";
            else if (count <= 5000)
                return "DL_zhongliangyinbi.prefab";
            else
                return "DL_daliangyinbi.prefab";
        }
        else
        {
            return "DL_baoguo.prefab";
        }
    }

    IEnumerator Start()
    {
        m_StartTime = 0;
        // 替换模型
        string assetName = string.Empty;
        if (type == Type.Item)
        {
            string moduleName = getModuleName();
            assetName = "model/drop item/"+moduleName;
        }
        else
        {
            assetName = "effect/SceneEff/dropGoldEff/JB.prefab";
        }

        // Offsets x and z by up to one unit and lifts by 0.2, so drops spawned at one point spread
        // out.
        float ranX = UnityEngine.Random.Range(-1f, 1f);
        float ranZ = UnityEngine.Random.Range(-1f, 1f);
        gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + ranX, gameObject.transform.localPosition.y + 0.2f, gameObject.transform.localPosition.z + ranZ);
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();

        // Checks the cache first and only loads asynchronously from the asset bundle when the
        // cache has no instance.
        holder.obj = GameObjectCache.singleton().getObj(assetName);
        if (holder.obj == null)
        {
            yield return StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, assetName, true));
        }
        GameObject obj = holder.obj;

        if (obj == null)
        {
            Helper.LogError("drop item obj load failed!resName=" + assetName);
            // m_Tran stays null and no collider is added, so Update never homes this drop and
            // triggers never fire.
            yield break;
        }

        if (type == Type.Gold)
        {
            m_Tran = obj.transform;
            Animation goldAnimtion = obj.GetComponent<Animation>();
            goldAnimtion.wrapMode = WrapMode.Loop;
            // Random yaw on the root, so coin piles do not all face one way.
            float randX = UnityEngine.Random.Range(0f, 360f);
            gameObject.transform.localEulerAngles = new Vector3(0, randX, 0);
        }
        else
        {
            m_Tran = transform;
        }

        // Resetting the child's local transform makes its local space match the root's, which lets
        // the fitted box values below be copied to the root unchanged.
        obj.transform.parent = transform;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        if (type == Type.Gold)
        {
            transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        }
        // 碰撞器
        BoxCollider co = obj.AddComponent<BoxCollider>();
        BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.isTrigger = true;
        collider.center = co.center;
        m_Height = co.size.y;
        // The trigger keeps the model's footprint but is fixed at 2 units tall. The next line
        // raises the root by half that height, which is 1 unit.
        collider.size = new Vector3(co.size.x, 2, co.size.z);
        gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + collider.size.y / 2, gameObject.transform.localPosition.z);

        Destroy(co);

        // 特殊道具闪光粒子
        string effResName = string.Empty;
        Type_Object itemType = Local_Type_Object.getInstance().GetObj((uint)id);

        Vector3 effOff = Vector3.zero;
        // With no item record, the effect name stays empty. Orange colour (4) wins even for gold;
        // otherwise gold gets no effect, subkinds 91 and 85 get the diamond effect, kind 10 the
        // equipment effect, and everything else the plain one.
        if (itemType != null)
        {
            if (itemType.m_color == 4)
            {   // 橙装
                effResName = "pinkItemPick";
                effOff.y = -0.338f;
            }
            else if (type == Type.Gold)
            {
                effResName = string.Empty;
            }
            else if (itemType.m_subkind == 91 || itemType.m_subkind == 85)
            {   // 钻石
                effResName = "diamondEff";
                effOff.y = -0.2f;
            }
            else if (itemType != null && itemType.m_kind == 10)
            {   // 装备
                effResName = "equipEff";
                effOff.y = -0.5f;
            }
            else
            {
                // 普通道具
                effResName = "objEff";
                effOff.y = -0.5f;
            }
        }

        if (type != Type.Gold)
        {
            string effPath = "effect/SceneEff/"+effResName+"/"+effResName+".prefab";
            GTResourceManager.GameObjectHolder effHolder = new GTResourceManager.GameObjectHolder();
            yield return StartCoroutine(Helper.loadObject(effPath, effHolder, transform.gameObject));
            if (effHolder.obj != null)
            {
                effHolder.obj.transform.localPosition = effOff;
            }
            else
            {
                Helper.Log("dropEff load failed!path=" + effPath);
            }
        }


        // The layer is applied after the model and effect are attached, so the recursive call
        // covers them too.
        yield return new WaitForFixedUpdate();
        GTSceneManager.SetLayerRecursively(gameObject, GTSceneManager.GetLayer(GTSceneManager.LAYER.DROP_ITEM));
        if (type != Type.Gold)
        {
            // Only item models get the rotation component; gold relies on its looping animation.
            obj.AddComponent<RoundRotation>();
        }
    }

    public float height
    {
        get
        {
            return m_Height;
        }
    }

    private void OnDestroy()
    {
        // Runs on every destruction, including the one triggered by pickUp.
        ClientEvent.singleton().sendEvent(EventId.DropItemDestroy, new DropItemEvent(this));
    }

    void Update()
    {
        m_StartTime += Time.deltaTime;
        m_ShowNameTime += Time.deltaTime;
        // Broadcasts a move event every frame for the first 0.7 seconds.
        if (m_StartTime <= 0.7f)
        {
            ClientEvent.singleton().sendEvent(EventId.DropItemMove, new DropItemEvent(this));
        }

        // At 0.7 seconds the create event fires; the value 10 falls outside [0.7, 8), so it never
        // fires again.
        if (m_ShowNameTime >= 0.7f && m_ShowNameTime < 8)
        {
            m_ShowNameTime = 10;
            ClientEvent.singleton().sendEvent(EventId.DropItemCreate, new DropItemEvent(this));
        }

        // m_IsMove is never cleared. The drop moves at 15 units per second, about 0.25 units per
        // frame at 60 fps, until it is within 0.8 units, then it is picked up.
        if (m_IsMove)
        {
            if ((FTPlayerLocal.Instance().pos - m_Tran.position).magnitude <= 0.8f)
            {
                pickUp();
            }
            else
            {
                m_Tran.position += (FTPlayerLocal.Instance().pos - m_Tran.position).normalized * 15 * Time.deltaTime;
            }
        }
        else if (m_StartTime >= 2f && m_Tran != null)
        {
            Vector3 playerPos = FTPlayerLocal.Instance().pos;
            Vector3 diffPos = playerPos - m_Tran.position;
            if (diffPos.magnitude <= 16)
            {
                m_IsMove = true;
            }
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        // Contact pickup is ignored for the first m_PickTime (1 second).
        if (m_StartTime < m_PickTime)
            return;
        if (FTPlayerLocal.Instance().obj == other.gameObject)
        {
            pickUp();
        }
    }

    private void OnTriggerStay(Collider other)
    {
        if (m_StartTime < m_PickTime)
            return;
        if (FTPlayerLocal.Instance().obj == other.gameObject)
        {
            pickUp();
        }
    }

    /// <summary>
    /// Destroy is deferred to the end of the frame, so the trail setup below still runs. The trail
    /// appears only when the cache returns an instance. It is parented to the player at half their
    /// height and given the player's layer.
    /// </summary>
    public void pickUp()
    {
        if (type == Type.Gold)
        {
            item = new PickUpItem(-1, count);
        }
        else
        {
            item = new PickUpItem(id, count);
        }
        item.dropId = dropId;
        FTCharacterManager.GetManager().SendPickupItem(item, type);
        GameObject.Destroy(this.gameObject);

        // 拾取时拖尾
        GameObject Target = GameObjectCache.singleton().getObj("effect/SceneEff/get_object/get_object.prefab");
        if (Target != null)
        {
            Transform tran = Target.transform;
            tran.parent = FTPlayerLocal.Instance().tran;
            tran.localPosition = new Vector3(0f, FTPlayerLocal.Instance().height * 0.5f, 0f);
            GTSceneManager.SetLayerRecursively(Target, GTSceneManager.GetLayer(FTPlayerLocal.Instance().layer));
        }
    }

    /// <summary>
    /// Returns the cached name when present, otherwise queries type_objectdropmodle by subkind. A
    /// ".fbx" name becomes ".prefab", for example "a.fbx" becomes "a.prefab". Failed opens or reads
    /// return the default package model without caching, so the lookup is retried on the next call.
    /// </summary>
    static string getModuleAssert(int subKind)
    {
        string module;
        if (m_ModuleInfo.TryGetValue(subKind, out module))
        {
            return module;
        }
        module = "DL_baoguo.prefab";

        LocalConifg config = LocalConifg.getInstance();
        bool success = config.open("game.db");
        if (!success)
        {
            Helper.LogError("open local game.db failed");
            return module;
        }
        string sql = "select * from type_objectdropmodle where subkind = " + subKind;
        localItem item;
        bool ret = config.getLocalItem(sql,out item);
        if (ret)
        {
            ret = item.read();
            if (ret)
            {
                module = item.getByColumnName("dropmodle","DL_baoguo.prefab");
                module=module.Replace(".fbx", ".prefab");
                m_ModuleInfo.Add(subKind, module);
            }
        }
        return module;
    }
}
