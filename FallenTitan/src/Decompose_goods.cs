/*
 * Runs the automatic equipment-breakdown window for one bag item identified by its GMID.
 * StartDecompose launches a coroutine that shows the item's icon, then lights eight sprites one by
 * one while widening a bar. After the last step it fires a visual effect, waits, sends the
 * decompose request to the bag model and closes the parent window. DecomposeCancel closes the
 * window without sending.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// 自动分解装备界面
/// </summary>
public class Decompose_goods : MonoBehaviour {

    /// <summary>
    /// Set to true only after the eighth animation step; the request is sent only while it is true.
    /// </summary>
    private bool m_send;
    private BaseModel localmodel;
	
	void Start ()
    {
	
	}
	
	
	void Update () {
	
	}

    void Awake()
    {
        m_send = false;
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
    }


    public void StartDecompose(long gmid)
    {
        StartCoroutine(decompose(gmid));
    }

    IEnumerator decompose(long gmid)
    {
        m_send = false;
        // The item is searched for only in the clothes bag, so a GMID from another bag logs an
        // error and stops.
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);
        Transform find_decompose = gameObject.transform.Find("Camera/Anchor/Panel decompose");
        Transform find_bar = find_decompose.transform.Find("Sprite bar");
        Transform find_show = find_decompose.transform.Find("GameObject/show");
        UITexture show_texture = find_show.GetComponent<UITexture>();
        BagObject bagobject = bag.getObjectByGMID(gmid);
        if (bagobject == null)
        {
            Helper.LogError("Can't find the bagobject in bag.please checkout");
            yield break;
        }
        string icon_name = string.Empty;
        Local_Type_Object obj = Local_Type_Object.getInstance();
        Type_Object typeobj = obj.GetObj(bagobject.ObjetType);
        if (typeobj == null)
        {
            // A missing type entry is logged but not fatal: icon_name stays empty and the icon
            // lookup below still runs with it.
            Helper.LogError("decompose error .sounds like game.db ");
        }
        if (typeobj != null)
        {
            icon_name = "icon/" + typeobj.m_objecticon;
        }
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            Helper.LogError("Decompose error");
            yield break;
        }
        show_texture.mainTexture = pFileManger.getTextureFromPak(icon_name);
        // The bar starts at x-scale 2 and grows by 16 per step, so it ends at 2 + 8 × 16 = 130.
        find_bar.transform.localScale = new Vector3(2, 6, 1);
        for (int i = 0; i < 8; i++)
        {  
            // Since i runs 0 to 7, i % 8 equals i; each step activates the child named "Sprite 0"
            // through "Sprite 7".
            Transform find_active = find_decompose.transform.Find("Sprite " + (i % 8));
            find_active.gameObject.SetActive(true);
            find_bar.transform.localScale = new Vector3(find_bar.transform.localScale.x + 16, find_bar.transform.localScale.y, find_bar.transform.localScale.z);
            // Eight waits of 0.2 seconds give about 1.6 seconds of animation before the request.
            yield return new WaitForSeconds(0.2f);
            if (i == 7) { m_send = true; } //结束后send消息
        }
        if (m_send)
        {
            Transform tempObj = transform.Find("effectCamera/effectAnchor");
            if (tempObj != null)
            {
                EntranceEffectEvent eve = new EntranceEffectEvent(tempObj, new Vector3(-50f, -8f, -10f));
                ClientEvent.singleton().sendEvent(EventId.GoodUserEffect, eve);
            }
            
            // The 1.2-second pause lets the effect play before the message is sent and the window
            // closes.
            yield return new WaitForSeconds(1.2f);
            packobject decompose_obj = new packobject();
            decompose_obj.m_GMID = gmid;
            localmodel.notifyfunction("SendDecomposeMsg", decompose_obj);
            closewindow();
        }
    }
    void SetNotice()
    {
        Transform effect_Anchor = gameObject.transform.Find("effectCamera/effectAnchor");
        // Activates the effect children named "40_03_0" through "40_03_8", skipping any that are
        // absent.
        for (int i = 0; i < 9; i++)
        {
            Transform find_notice = effect_Anchor.transform.Find("40_03_" + i);
            if (find_notice != null)
            {
                find_notice.gameObject.SetActive(true);
            }
        }
    }
    void DecomposeCancel()
    {
        m_send = false;
        closewindow();
    }

    private void closewindow()
    {
        // Closing is done through the nearest GTWindow up the hierarchy; without one, nothing
        // happens.
        GTWindow parent_window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (parent_window != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref parent_window);
        }
    }
}
