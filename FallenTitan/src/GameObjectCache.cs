using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

/// <summary>
/// Keeps loaded prefabs that effects use again and again. registerObj loads a prefab once and
/// counts its users; getObj hands out a new copy, or null while the prefab is not loaded yet;
/// unregisterObj lets the prefab go when its last user is gone.
/// </summary>
public class GameObjectCache
{
    public delegate void LoadComplete(GameObject obj);

    class CacheInfo
    {
        public GameObject prefab;
        public int count;
        public bool loading;
        public List<LoadComplete> callBacks = new List<LoadComplete>();
    }

    private static GameObjectCache p_Singleton = null;
    private Dictionary<string, CacheInfo> m_Cache = new Dictionary<string, CacheInfo>();

    public static GameObjectCache singleton()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new GameObjectCache();
        }
        return p_Singleton;
    }

    public void registerObj(string resName)
    {
        registerObj(resName, null);
    }

    /// <summary>
    /// The call back gets a copy once the prefab is loaded, at once when it already is, or null
    /// when it cannot be loaded.
    /// </summary>
    public void registerObj(string resName, LoadComplete callBack)
    {
        CacheInfo info;
        if (!m_Cache.TryGetValue(resName, out info))
        {
            info = new CacheInfo();
            m_Cache.Add(resName, info);
        }
        info.count++;
        if (info.prefab != null)
        {
            if (callBack != null)
            {
                callBack(getObj(resName));
            }
            return;
        }
        if (callBack != null)
        {
            info.callBacks.Add(callBack);
        }
        if (!info.loading)
        {
            info.loading = true;
            FTSceneManager.GetManager().StartCoroutine(load(resName, info));
        }
    }

    public void unregisterObj(string resName)
    {
        CacheInfo info;
        if (!m_Cache.TryGetValue(resName, out info))
        {
            return;
        }
        info.count--;
        if (info.count > 0)
        {
            return;
        }
        m_Cache.Remove(resName);
        if (info.prefab != null)
        {
            Object.Destroy(info.prefab);
        }
    }

    public GameObject getObj(string resName)
    {
        CacheInfo info;
        if (!m_Cache.TryGetValue(resName, out info) || info.prefab == null)
        {
            return null;
        }
        GameObject obj = Object.Instantiate(info.prefab) as GameObject;
        obj.SetActive(true);
        return obj;
    }

    private IEnumerator load(string resName, CacheInfo info)
    {
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsyncFromAssetBundle(holder, resName, true));
        info.loading = false;
        // Everyone may have let go while it loaded.
        if (!m_Cache.ContainsKey(resName) || m_Cache[resName] != info)
        {
            if (holder.obj != null)
            {
                Object.Destroy(holder.obj);
            }
            yield break;
        }
        info.prefab = holder.obj;
        if (info.prefab != null)
        {
            info.prefab.SetActive(false);
        }
        List<LoadComplete> callBacks = new List<LoadComplete>(info.callBacks);
        info.callBacks.Clear();
        foreach (LoadComplete callBack in callBacks)
        {
            callBack(getObj(resName));
        }
    }
}
