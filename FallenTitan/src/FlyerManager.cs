/*
 * Singleton that owns flyer templates and live flyers. addRoleFlyerData registers XML definitions,
 * and prepareFlyer builds one hidden template per key and counts the prepares. unprepareFlyer
 * counts down and destroys the template at zero. launchFlyer clones a template into a pending
 * list, and update moves pending flyers into the live list and destroys those queued by
 * destoryFlyer. Every lookup uses the key owner.getAssertName() followed by the flyer name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using FallenTitan;

internal class FlyerManager
{
    /// <summary>
    /// A hidden template flyer, plus how many prepareFlyer calls still hold it.
    /// </summary>
    private class FlyerData
    {
        public Flyer data;

        public uint prepareCount;
    }

    /// <summary>
    /// Created on first use; parent of all hidden templates.
    /// </summary>
    private static Transform p_CacheParent;

    private List<Flyer> m_Flyers;

    private List<Flyer> m_DeleteFlyers;

    private List<Flyer> m_NewFlyers;

    private GameObject m_Object;

    private Dictionary<string, FlyerManager.FlyerData> m_FlyerCache;

    /// <summary>
    /// Uses the same key form as the template cache. The first definition for a key is kept and
    /// later duplicates are ignored.
    /// </summary>
    private Dictionary<string, XmlElement> m_XmlCache = new Dictionary<string, XmlElement>();

    private static FlyerManager m_Singleton = null;

    public static Transform cacheParent
    {
        get
        {
            if (p_CacheParent == null)
            {
                GameObject parentobj = new GameObject("flyerCache");
                p_CacheParent = parentobj.transform;
            }
            return FlyerManager.p_CacheParent;
        }
    }

    /// <summary>
    /// The manager object is parented under the scene manager, so FTSceneManager must exist before
    /// the first singleton() call.
    /// </summary>
    private FlyerManager()
    {
        this.m_Flyers = new List<Flyer>();
        this.m_DeleteFlyers  = new List<Flyer>();
        this.m_NewFlyers = new List<Flyer>();
        this.m_Object = new GameObject();
        this.m_Object.name = FlyerManager.name;
        this.m_Object.transform.parent = FTSceneManager.GetManager().transform;

        this.m_FlyerCache = new Dictionary<string, FlyerManager.FlyerData>();
    }

    public static FlyerManager singleton()
    {
        if (FlyerManager.m_Singleton == null)
        {
            FlyerManager.m_Singleton = new FlyerManager();
        }
        return FlyerManager.m_Singleton;
    }

    /// <summary>
    /// Applies queued changes in order: pending flyers join the live list and are switched on, then
    /// queued flyers leave the list and their objects are destroyed.
    /// </summary>
    public void update()
    {
        if (this.m_NewFlyers.Count != 0)
        {
            foreach (Flyer current in this.m_NewFlyers)
            {
                this.m_Flyers.Add(current);

                current.gameObject.SetActive(true);

                current.enabled = true;
            }
            this.m_NewFlyers.Clear();
        }
        if (this.m_DeleteFlyers.Count != 0)
        {
            foreach (Flyer deadFlyer in this.m_DeleteFlyers)
            {
                if (this.m_Flyers.Contains(deadFlyer))
                {
                    this.m_Flyers.Remove(deadFlyer);
                }
                // A queued flyer whose object is already gone fails Unity's null check and is
                // skipped.
                if (deadFlyer != null)
                {
                    UnityEngine.Object.Destroy(deadFlyer.gameObject);
                }
            }
            this.m_DeleteFlyers.Clear();
        }
    }

    /// <summary>
    /// Each child is stored under fileName plus its name attribute. For example, fileName "1001"
    /// and name "fire" give "1001fire", which is the key prepareFlyer builds for an owner whose
    /// asset name is "1001".
    /// </summary>
    public void addRoleFlyerData(XmlElement xmlData, string fileName)
    {
        foreach (XmlNode xmlNode in xmlData.ChildNodes)
        {
            XmlElement xmlChild = xmlNode as XmlElement;

            string xmlName = xmlChild.GetAttribute("name");

            xmlName = fileName + xmlName;
            if (this.m_XmlCache.ContainsKey(xmlName))
            {
            }
            else
            {
                m_XmlCache.Add(xmlName, xmlChild);
            }
        }
    }

    /// <summary>
    /// Destroys the Flyer components of live flyers and empties that list only. Pending flyers,
    /// queued deletions and cached templates are left as they are.
    /// </summary>
    public void reset()
    {
        foreach (Flyer current in this.m_Flyers)
        {
            UnityEngine.Object.Destroy(current);
        }
        this.m_Flyers.Clear();
    }

    public void prepareFlyer(string name, Character owner)
    {
        XmlElement xml = null;
        string key = owner.getAssertName() + name;

        // Nothing is built unless XML was registered for this key.
        if (!this.m_XmlCache.TryGetValue(key, out xml))
            return;

        
        FlyerManager.FlyerData data = null;
        // A repeated prepare only raises the count, so each prepare must be matched by an
        // unprepareFlyer.
        if (FlyerManager.singleton().m_FlyerCache.TryGetValue(key, out data))
        {
            data.prepareCount++;
            return;
        }

        data = new FlyerManager.FlyerData();
        // The template sits inactive under cacheParent so it never runs; launchFlyer clones it.
        GameObject instance = new GameObject();
        instance.transform.parent = cacheParent;
        instance.SetActive(false);
         Flyer flyer = instance.AddComponent<Flyer>();


        flyer.prepare(xml, owner);
        data.data = flyer;
        data.prepareCount = 1u;
        FlyerManager.singleton().m_FlyerCache.Add(key, data);
        
     }

    public void unprepareFlyer(string name, Character owner)
    {
        this.unprepareFlyer(name, owner, false);
    }

    /// <summary>
    /// The count never drops below zero. The template is destroyed when the count reaches zero, or
    /// at once when destoryNow is set. Example: after two prepares, one unprepare leaves a count of
    /// 1, and a second unprepare removes the template.
    /// </summary>
    public void unprepareFlyer(string name, Character owner, bool destoryNow)
    {
        FlyerManager.FlyerData data = null;
        string key = owner.getAssertName() + name;
        if (!FlyerManager.singleton().m_FlyerCache.TryGetValue(key, out data))
        {
            return;
        }
        if (data.prepareCount != 0u)
        {
            data.prepareCount -= 1u;
        }
        if (data.prepareCount == 0u || destoryNow)
        {
            data.data.unprepare();
            FlyerManager.singleton().m_FlyerCache.Remove(key);
            if (data.data != null)
            {
                GameObject.Destroy(data.data.gameObject);
            }
        }
    }

    public static string name
    {
        get
        {
            return "Flyres";
        }
    }

    /// <summary>
    /// Uses the launcher as its own position base.
    /// </summary>
    public bool launchFlyer(string name, Character owner, GameObject launcher, Vector3 offset, Vector3 rorate)
    {
        return this.launchFlyer(name, owner, launcher, launcher, offset, rorate);
    }

    // FlyerData m_FlyerCache; cache dictionary to hold compiled flyer data (Flyer class). Key=Name (string), Value=FlyerData

    public bool launchFlyer(string name, Character owner, GameObject launcher, GameObject posBase, Vector3 offset, Vector3 rorate)
    {
        // Returns false when posBase is null or the key was never prepared. Otherwise the clone
        // waits in the pending list until the next update.
        if (posBase == null)
        {
            return false;
        }


        FlyerManager.FlyerData flyerdata = null;

        // Lookup flyer in flayer cache
        string LookingFor = owner.getAssertName() + name;

        // Try to extract the cached flyer data 

        if (!FlyerManager.singleton().m_FlyerCache.TryGetValue(LookingFor, out flyerdata))
        {
            // Flyer not in cache
            return false;
        }


        // Instantiate copies an inactive template, so the clone has to be switched on here.
        GameObject clone = UnityEngine.Object.Instantiate(flyerdata.data.gameObject) as GameObject;
        clone.SetActive(true);

        Flyer flyer = clone.GetComponent<Flyer>();

        flyer.clone(flyerdata.data, owner);
      
        flyer.init(owner, launcher, posBase, offset, rorate);

        this.m_NewFlyers.Add(flyer);
        return true;
    }

    public bool destoryFlyer(Flyer flyer)
    {
        // A flyer that was launched this frame but not yet activated is dropped from the
        // pending list, ended and queued for destruction.
        if (this.m_NewFlyers.Contains(flyer))
        {
            this.m_NewFlyers.Remove(flyer);
            flyer.end();
            this.m_DeleteFlyers.Add(flyer);
            return true;
        }
        // A flyer in neither list is not ended, and the call returns false.
        if (!this.m_Flyers.Contains(flyer))
        {
            return false;
        }
        flyer.end();
        this.m_DeleteFlyers.Add(flyer);
        return true;
    }
}
