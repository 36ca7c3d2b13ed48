/*
 * Animates picked-up drop items flying from their world position to the backpack button in UI
 * space. pickObj throttles requests: within the spacing window the item is queued instead. update
 * must run each frame; it advances the timer, releases one queued item per interval, moves each
 * active effect along its path, and removes finished ones. One lazily created instance is shared,
 * and cleanup destroys active effects and empties the queues.
 */
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;
using System;

class SceneObjPickEff
{
    private static SceneObjPickEff p_Singleton = null;
    public static readonly string s_ResName = "effect/SceneEff/objPick/objPick.prefab";
    private GameObject m_PickObj = null;
    /// <summary>
    /// Grows by 2.5 × deltaTime, so the 0.25 spacing is reached after 0.1 s.
    /// </summary>
    private float m_CurrentSpace = 0;
    /// <summary>
    /// Also the progress rate of each flight: it reaches the target after 0.4 s.
    /// </summary>
    private readonly float m_PickTime = 2.5f;
    private readonly float m_PickSpace = 0.25f;
    private List<UnityEngine.GameObject> m_RemoveCache = new List<UnityEngine.GameObject>();
    private Dictionary<UnityEngine.GameObject, PlayInfo> m_PlayEff = new Dictionary<UnityEngine.GameObject, PlayInfo>();

    private List<FTDropItem> m_CacheItem = new List<FTDropItem>();

    private class PlayInfo
    {
        private Vector3 from;

        private Vector3 to;

        public float curPer = 0;

        public PlayInfo(Vector3 f, Vector3 t)
        {
            from = f;
            to = t;
        }

        public Vector3 curPos(float percent)
        {
            // Slerp interpolates direction and length around the origin, so the path curves
            // instead of running straight.
            return Vector3.Slerp(from, to, percent);
        }
    }

    private SceneObjPickEff()
    {
    }

    public static SceneObjPickEff singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new SceneObjPickEff();
        }
        return p_Singleton;
    }

    public void pickObj(FTDropItem item)
    {        
        // The timer starts at 0, so even the first pick is queued and launched by update about 0.1
        // s later.
        if (m_CurrentSpace <= m_PickSpace)
        {
            m_CacheItem.Add(item);
            return ;
        }

        exePick(item);
        
        m_CurrentSpace = 0;
    }
    private Vector3 targetPos
    {
        get
        {
            Camera rCamara = FTSceneManager.GetManager().getMainScene().getUICamera();
            Vector3 vTargePos = NewGuidanceManage.GetInterface().nofityGetMainButton(SYSTEM_UNLOCK_LIST.NPG_BACKPACK);
            vTargePos.z = 100; // <--z轴值为此UI所在高度
            // Moves the screen origin to the center, then scales by the UI camera's orthographic
            // size; e.g. button x 1180 on a 1280-wide screen becomes 540 × size.
            vTargePos.x -= Screen.width / 2.0f;
            vTargePos.y -= Screen.height / 2.0f;
            return vTargePos * rCamara.orthographicSize;
        }
    } 

    void exePick(FTDropItem item)
    {
        // 先获取窗口坐标
        Camera rUICamera = FTSceneManager.GetManager().getMainScene().getUICamera();
        Camera rSceneCamera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
        Vector3 curPos = rSceneCamera.WorldToScreenPoint(item.gameObject.transform.position);
        // Scene world position becomes a screen point, then a UI-camera world point, so the effect
        // starts where the item appears.
        curPos = rUICamera.ScreenToWorldPoint(curPos);
        Vector3 targetPos = this.targetPos;

        GameObject rNewObj = null;

        if (m_PickObj == null)
        {
            // The prefab is fetched once and reused as the template for every instance.
            m_PickObj = GameObjectCache.singleton().getObj(s_ResName);
            if (null == m_PickObj)
            {
                Helper.LogError("load pick obj effect error!path=" + s_ResName);
                return;
            }
        }

        rNewObj = UnityEngine.Object.Instantiate(m_PickObj) as GameObject; 
        Transform rNewObjTransform = rNewObj.transform;
        rNewObjTransform.parent = rUICamera.transform;
        rNewObjTransform.localPosition = Vector3.zero;
        rNewObjTransform.localRotation = Quaternion.identity;
        rNewObjTransform.localScale = Vector3.one;

        if (null != item && null != item.gameObject)
        {
            GameObject.Destroy(item.gameObject);
        }

        ZalveFen.GTSceneManager.SetLayerRecursively(rNewObj, ZalveFen.GTSceneManager.GetLayer(ZalveFen.GTSceneManager.LAYER.MYUI));
        // The world position is set first, then local z is forced to 100 to match the target's z.
        rNewObj.transform.position = curPos;
        
        // 计算手机下拾取目的地位置
        rNewObj.transform.localPosition = new Vector3(rNewObj.transform.localPosition.x, rNewObj.transform.localPosition.y, 100); 
        curPos = rNewObj.transform.localPosition;

        PlayInfo info = new PlayInfo(curPos, targetPos);
        m_PlayEff.Add(rNewObj, info);

        rNewObj.transform.localPosition = info.curPos(0);
    }

    public void cleanup()
    {
        m_CurrentSpace = 0;
        m_RemoveCache.Clear();
        m_CacheItem.Clear(); 
        foreach (var key in m_PlayEff.Keys)
        {
            UnityEngine.Object.Destroy(key);
        }
        m_PlayEff.Clear();
    }
	
	public void update(){
        m_CurrentSpace += m_PickTime * Time.deltaTime;

        // Only one queued item is released per interval, so five queued items launch over about
        // 0.5 s.
        if (m_CurrentSpace >= m_PickSpace && m_CacheItem.Count != 0)
        {
            FTDropItem item = m_CacheItem[0];
            exePick(item);
            m_CurrentSpace = 0;
            m_CacheItem.Remove(item);
        }

        if (m_PlayEff.Count != 0){
            foreach(var pair in m_PlayEff){
                GameObject rObj = pair.Key;
                PlayInfo info = pair.Value;
                info.curPer += m_PickTime * Time.deltaTime;
                if (info.curPer >= 0)
                {
                    if (info.curPer <= 1)
                        rObj.transform.localPosition = info.curPos(info.curPer);
                    else
                        rObj.transform.localPosition = info.curPos(1);

                    // Progress runs from 1 to 1.5 in 0.2 s with the effect held at the target;
                    // then it is removed and the backpack button is notified.
                    if (info.curPer >= 1.5)
                    {
                        m_RemoveCache.Add(rObj);
                        NewGuidanceManage.GetInterface().nofityStarMenuScale(SYSTEM_UNLOCK_LIST.NPG_BACKPACK);
                    }
                }
            }
        }

        // Removal happens after the loop because the dictionary cannot change while it is being
        // enumerated.
        if (m_RemoveCache.Count != 0){
            foreach(var rObj in m_RemoveCache){
                m_PlayEff.Remove(rObj);
                UnityEngine.Object.Destroy(rObj);
            }
            m_RemoveCache.Clear();
        }
	}
}
