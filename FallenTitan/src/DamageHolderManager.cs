/*
 * Routes requests for damage popups to one object pool per DamageType. The instance is found
 * lazily on a child named "DamageShowHolder" of the scene manager. Start registers the pool
 * children by name, so getObj and recyclingObj find nothing for a type until Start has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class DamageHolderManager : MonoBehaviour
{
    public enum DamageType
    { 
        DT_NormalNum = 0,       //白色数字
        DT_CritNum,             //彩色数字
        DT_SingleImage          //单张Image
    }

    private Dictionary<DamageType, DamageObjHolder> m_Holders = new Dictionary<DamageType, DamageObjHolder>();

    private static DamageHolderManager p_Singleton = null;

    public static DamageHolderManager singleton()
    {
        // As long as no instance has been found, each call searches again, and it returns null
        // when the child or the component is missing.
        if (p_Singleton == null)
        {
            Transform holder = FTSceneManager.GetManager().transform.Find("DamageShowHolder");
            if (holder != null)
            {
                p_Singleton = holder.GetComponent<DamageHolderManager>();
            }
        }
        return p_Singleton;
    }

	// Use this for initialization
	void Start () 
    {
        registerHolder("NormalNum", DamageType.DT_NormalNum);
        registerHolder("CritNum", DamageType.DT_CritNum);
        registerHolder("ImageDamage", DamageType.DT_SingleImage);
	}

    private bool registerHolder(string objName, DamageType type)
    {
        // A duplicate type is rejected, so the first pool registered for a type is the one kept.
        if (m_Holders.ContainsKey(type))
        {
            return false;
        }
        Transform holder = transform.Find(objName);
        if (holder != null)
        {
            DamageObjHolder objHolder = holder.GetComponent<DamageObjHolder>();
            if (objHolder != null)
            {
                m_Holders.Add(type, objHolder);
                return true;
            }
        }
        return false;
    }
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public GameObject getObj(DamageType type)
    {
        DamageObjHolder holder = null;
        if (m_Holders.TryGetValue(type, out holder))
        {
            return holder.getObj();
        }
        // An unregistered type gives null here and false from recyclingObj.
        return null;
    }

    public bool recyclingObj(DamageType type, GameObject obj)
    {
        DamageObjHolder holder = null;
        if (m_Holders.TryGetValue(type, out holder))
        {
            return holder.recyclingObj(obj);
        }
        return false;
    }
}
