/*
 * Spawns a pickup object for one server drop and turns the first trigger contact into a pickup
 * request. createStuff builds the GameObject under the given parent. init then fills the ids,
 * builds the label text, starts the model load and adds a trigger collider on the drop-item layer.
 * Start and OnDestroy post StuffCreate and StuffDestory events carrying this component, so
 * listeners see every drop appear and go away. OnTriggerEnter sends GM_PLAYER_GET_ITEMS with gmid,
 * type and count, then destroys the object without waiting for a reply.
 */
using System.Collections;
using UnityEngine;
using ZalveFen;
using PBMessage;

/// <summary>
/// An item the server dropped on the ground of the scene. The first one to touch it asks the
/// server for it, and it goes away at once, as runes do.
/// </summary>
public class Stuff : MonoBehaviour
{
    private int m_Gmid;
    private int m_TypeId;
    private int m_Number;
    /// <summary>
    /// Cached only in Start, so pos can be read only after Start has run.
    /// </summary>
    private Transform m_Tran;
    private string m_Discribe = string.Empty;

    /// <summary>
    /// Must be called on the main thread.
    /// </summary>
    public static Stuff createStuff(int gmid, int typeId, int number, Vector3 pos, Transform par)
    {
        GameObject go = new GameObject("stuff_" + gmid + "_" + typeId);
        go.transform.parent = par;
        go.transform.position = pos;

        Stuff stuff = go.AddComponent<Stuff>();
        stuff.init(gmid, typeId, number);
        return stuff;
    }

    public Vector3 pos
    {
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

    void Start()
    {
        m_Tran = transform;
        ClientEvent.singleton().sendEvent(EventId.StuffCreate, new StuffEvent(this));
    }

    void init(int gmid, int typeId, int number)
    {
        m_Gmid = gmid;
        m_TypeId = typeId;
        m_Number = number;

        Type_Object itemType = Local_Type_Object.getInstance().GetObj((uint)typeId);
        if (itemType != null)
        {
            // For example, a number of 3 gives "<name> x3" and 1 gives the bare name; if no type
            // is found, describe stays empty.
            m_Discribe = number > 1 ? itemType.m_name + " x" + number : itemType.m_name;
        }

        // Runs on the scene manager's MonoBehaviour rather than on this component.
        FTSceneManager.GetManager().StartCoroutine(loadShow());

        BoxCollider collider = gameObject.AddComponent<BoxCollider>();
        collider.center = new Vector3(0, 1.35f, 0);
        collider.isTrigger = true;
        GTSceneManager.SetLayerRecursively(gameObject, GTSceneManager.GetLayer(GTSceneManager.LAYER.DROP_ITEM));
    }

    IEnumerator loadShow()
    {
        GTResourceManager.GameObjectHolder objHolder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(objHolder, "model/drop item/DL_baoguo.prefab", true));
        Transform par = transform;
        // Nothing is attached when the load gave no object.
        if (par == null || objHolder.obj == null)
        {
            yield break;
        }
        Transform showTran = objHolder.obj.transform;
        showTran.parent = par;
        showTran.localPosition = Vector3.zero;
        showTran.localRotation = Quaternion.identity;
        showTran.localScale = Vector3.one;
        // Repeated after the model is attached so that its child objects join the drop-item layer
        // too.
        GTSceneManager.SetLayerRecursively(gameObject, GTSceneManager.GetLayer(GTSceneManager.LAYER.DROP_ITEM));
    }

    void OnDestroy()
    {
        ClientEvent.singleton().sendEvent(EventId.StuffDestory, new StuffEvent(this));
    }

    void OnTriggerEnter(Collider other)
    {
        // Any collider that enters the trigger counts; nothing checks what touched it.
        sendGetStuff();
        Destroy(gameObject);
    }

    void sendGetStuff()
    {
        GM_XmlItemsDrop msg = new GM_XmlItemsDrop();
        msg.gmid = m_Gmid;
        msg.typeId = m_TypeId;
        msg.number = m_Number;
        FallenTitan.FTClientManager.GetManager().SendProtoBuf<GM_XmlItemsDrop>(GameMessage.GM_PLAYER_GET_ITEMS, msg);
    }
}
