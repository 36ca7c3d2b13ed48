/*
 * Pools popup objects made from one template. Start replaces the assigned prefab with a hidden
 * clone parented here. getObj hands out a cached object or a new clone, and recyclingObj takes
 * back only objects it handed out, then resets, hides and caches them.
 */
using UnityEngine;
using System.Collections.Generic;

public class DamageObjHolder : MonoBehaviour
{
    public GameObject m_SourceObj = null;

    private Transform m_Parent;

    private List<GameObject> m_CacheObj = new List<GameObject>();
    private List<GameObject> m_UsingObj = new List<GameObject>();

    void Start () 
    {
        m_Parent = transform;
	    if (m_SourceObj != null)
        {
            m_SourceObj = (GameObject)Instantiate(m_SourceObj);
            m_SourceObj.transform.parent = m_Parent;
            m_SourceObj.SetActive(false);
        }
    }

    public GameObject getObj()
    {
        GameObject obj = null;
        if (m_CacheObj.Count == 0)
        {
            // Only newly cloned objects get initMono, so each instance collects its tweens and
            // sprites just once.
            obj = (GameObject)Instantiate(m_SourceObj);
            DamageShowBase dmg = obj.GetComponent<DamageShowBase>();
            dmg.initMono();
        }
        else
        {
            obj = m_CacheObj[0];
            m_CacheObj.Remove(obj);
        }
        m_UsingObj.Add(obj);
        if(obj != null)
        {
            obj.SetActive(true);
        }
        return obj;
    }

    public bool recyclingObj(GameObject obj)
    {
        // An object that is not currently handed out, including one already recycled, is refused
        // and left untouched.
        if (!m_UsingObj.Remove(obj))
        {
            return false;
        }
        obj.transform.parent = m_Parent;
        DamageShowBase dsb = obj.GetComponent<DamageShowBase>();
        if (dsb != null)
        {
            dsb.reset();
        }
        obj.SetActive(false);
        m_CacheObj.Add(obj);
        return true;
    }
}
