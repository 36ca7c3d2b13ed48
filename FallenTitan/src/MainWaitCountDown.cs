/*
 * Runs the number countdown shown after entering a battle scene. When EnterSceneFinished arrives
 * while a battle exists, the count is set to 3, digit sprites are cloned from numclone and
 * centered, and Update lowers the shown number once per whole elapsed second. At 0 it sends
 * FbWaitStartFinish and hides the Parent object. Setting the public reset flag restarts the
 * countdown on the next LateUpdate, after the old digit objects are destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class MainWaitCountDown : MonoBehaviour
{
    /// <summary>
    /// Starting value in seconds; leavetime is the number on screen and durtime is the whole
    /// seconds elapsed since m_begintime.
    /// </summary>
    private int countdown = 0;

    private bool IsStart = false;
    private float m_begintime;
    private int durtime = 0;
    private int leavetime = 0;

    private Transform tran_clone;
    private Transform tran_parent;

    private List<GameObject> m_obj_nums;

    //是否需要强制重置
    public bool reset = false;

    //默认UI图片大小
    private float pic_size = 31;

    private void Start()
    {
        tran_clone = transform.Find("Parent/TimeShow/numclone");
        tran_parent = transform.Find("Parent");
        ClientEvent.singleton().registerEvent(EventId.EnterSceneFinished, EnterSceneIsFinshied);
    }

    //场景加载完成
    private void EnterSceneIsFinshied(EventId ID, EventBase data)
    {
        if (BattleBase.singleton() == null)
        {
            return;
        }

        // Every battle type falls into the default branch, so the count is 3.
        switch (BattleBase.singleton().NowType)
        {
            default:
                {
                    countdown = 3;
                }
                break;
        }
        StartCountDown();
    }

    private void Initdata()
    {
        // A count of 0 or less skips the display and finishes at once.
        if (countdown > 0)
        {
            m_obj_nums = new List<GameObject>();
            leavetime = countdown;
            StartCreateNumItem();
            m_begintime = Time.time;
            IsStart = true;
        }
        else
        {
            FinishCountDown();
            return;
        }
        if (tran_parent != null)
        {
            tran_parent.gameObject.SetActive(true);
        }
    }

    private void Update()
    {
        if (IsStart)
        {
            // The cast truncates: 1.7 s elapsed with a count of 3 gives durtime 1 and shows 2. The
            // 0 is drawn and the finish fires in the same frame.
            durtime = (int)(Time.time - m_begintime);
            if (countdown - durtime < leavetime)
            {
                leavetime = countdown - durtime;

                UpdateCountDownPic(leavetime);
            }
            if (leavetime <= 0)
            {
                IsStart = false;
                FinishCountDown();
            }
        }
    }

    private void LateUpdate()
    {
        if (reset)
        {
            reset = false;
            StartCountDown();
        }
    }

    private void StartCountDown()
    {
        ClearNumObjs();
        Initdata();
    }

    //清除图
    private void ClearNumObjs()
    {
        if (m_obj_nums != null)
        {
            for (int i = 0; i < m_obj_nums.Count; i++)
            {
              // DestroyImmediate removes old digits before Initdata clones new ones under the same
              // parent.
              GameObject.DestroyImmediate(m_obj_nums[i]);
            }
            m_obj_nums.Clear();
        }
    }

    private void FinishCountDown()
    {
        ClientEvent.singleton().sendEvent(EventId.FbWaitStartFinish, null);
        ClosePlugs();
    }

    private void ClosePlugs()
    {
        if (tran_parent == null)
        {
            tran_parent = transform.Find("Parent");
        }
        if (tran_parent != null)
        {
            tran_parent.gameObject.SetActive(false);
        }
    }

    private void StartCreateNumItem()
    {
        if (countdown <= 0)
        {
            return;
        }
        if (tran_clone == null)
        {
            tran_clone = transform.Find("Parent/TimeShow/numclone");
        }
        if (tran_clone == null)
        {
            return;
        }

        float startPosX = 0;
        int startinfoLength = countdown.ToString().Length;
        if (startinfoLength > 1)
        {
            // Centers the digits: with two digits of 31 units each, the first sits at -15.5 and
            // the second at 15.5.
            startPosX = -(startinfoLength - 1) * pic_size / 2;
        }

        string res = countdown.ToString();
        for (int j = 0; j < res.Length; j++)
        {
            GameObject itemObj = Helper.AddObj(tran_clone.parent.gameObject, tran_clone.gameObject, new Vector3(startPosX + j * pic_size, 0, 0), (j + 1).ToString());
            if (itemObj != null)
            {
                Helper.ChangeSprite(itemObj, res[j].ToString());
                m_obj_nums.Add(itemObj);
            }
        }
    }

    private void UpdateCountDownPic(int times)
    {
        if (times < 0)
        {
            times = 0;
        }
        string res = (times).ToString();
        // When the number loses a digit, for example 10 to 9, the surplus digit objects are
        // hidden. A number with more digits than the objects built at the start is not drawn.
        ChangeNumState(res.Length);

        float startPosX = 0;
        int startinfoLength = res.Length;
        if (startinfoLength > 1)
        {
            startPosX = -(startinfoLength - 1) * pic_size / 2;
        }

        int length = res.Length;
        if (length > m_obj_nums.Count)
        {
            return;
        }

        for (int i = 0; i < length; i++)
        {
            GameObject go = m_obj_nums[i];
            if (go != null)
            {
                Helper.ChangeSprite(go, res[i].ToString());
                go.transform.localPosition = new Vector3(startPosX + i * pic_size, 0, 0);
            }
        }
    }

    private void ChangeNumState(int currentcount)
    {
        if (m_obj_nums == null)
        {
            return;
        }
        int maxcount = m_obj_nums.Count;
        if (currentcount >= maxcount)
        {
            return;
        }
        for (int i = currentcount; i < maxcount; i++)
        {
            m_obj_nums[i].SetActive(false);
        }
    }

    private void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.EnterSceneFinished, EnterSceneIsFinshied);
    }
}
