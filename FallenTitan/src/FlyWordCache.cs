/*
 * A process-wide single instance holds a first-in, first-out queue of prepared floating-word
 * objects that play one after another. PrepareFly starts playback only while idle. StartFly
 * switches on the whole hierarchy of the head object and attaches a FlyWord, which later dequeues
 * through RemoveFlyWord and calls StartFly again. The stop flag keeps PrepareFly from opening a
 * second chain. lastObj plus FlyStop fire the end callback once.
 */
using UnityEngine;
using System.Collections.Generic;

public class FlyWordCache
{
    public delegate void FlyEnd();
    public event FlyEnd FlyEndDelegate;

    public GameObject lastObj;//记录最后一个对象，如果最后一个对象销毁了，就标志着 起飞完毕

    private List<GameObject> list;
    private bool stop = true;
    private static FlyWordCache fwc;

    private FlyWordCache()
    {
        list = new List<GameObject>();
    }

    public static FlyWordCache GetInstance()
    {
        if (fwc == null)
        {
            fwc = new FlyWordCache();
        }
        return fwc;
    }

    public List<GameObject> GetList()
    {
        return list;
    }

    /// <summary>
    /// When remain is true the handler is added to the existing ones; when false it replaces all of
    /// them. The method returns the cache so calls can be chained.
    /// </summary>
    public FlyWordCache SetDelegate(FlyEnd FlyEndDelegate, bool remain)
    {
        if (remain)
        {
            this.FlyEndDelegate += FlyEndDelegate;
        }
        else
        {
            this.FlyEndDelegate = FlyEndDelegate;
        }
        return this;
    }

    public void AddFlyWord(GameObject go)
    {
        list.Add(go);
    }

    public bool RemoveFlyWord()
    {
        if (list.Count > 0)
        {
            // lastObj becomes the object just removed, so it names the most recently dequeued item
            // rather than the last one added.
            lastObj = list[0];
            list.RemoveAt(0);
            return true;
        }
        return false;
    }

    public void StartFly()
    {
        if (list.Count > 0)
        {
            stop = false;
            GameObject go = list[0];
            // The true argument includes inactive children, and the result also contains go
            // itself.
            Transform[] tansforms = go.GetComponentsInChildren<Transform>(true);
            foreach (Transform transform in tansforms)
            {
                transform.gameObject.SetActive(true);
            }

            FlyWord fw = go.AddComponent<FlyWord>();
            fw.SetFlyWordCache(this);
        }
        else
        {
            // An empty queue marks the cache idle, so the next PrepareFly starts a fresh chain.
            stop = true;
        }
    }

    public void PrepareFly()
    {
        if (stop)
        {
            StartFly();
        }
    }

    public void FlyStop(GameObject go)
    {
        if (lastObj == go)
        {
			if (FlyEndDelegate != null)
			{
				// The callback fires once and is then cleared, so every later run needs
				// SetDelegate again.
				FlyEndDelegate();
				FlyEndDelegate = null;
			}
			
			lastObj = null;
        }

        if (list.Count == 0)
        {
            stop = true;
        }
    }

    public void ClearCache()
    {
        FlyEndDelegate = null;
        if (list != null)
        {
            // Queued GameObjects are only dropped from the list, not destroyed.
            list.Clear();
        }

        lastObj = null;
        stop = true;
    }
}
