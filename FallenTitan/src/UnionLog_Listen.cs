/*
 * Drives the union panel's daily log list and join request list. Start hides the two row
 * templates, registers this object for three union model notifications and requests the applicant
 * list. updateUnionLog and updateUI each destroy their old rows and build one clone per entry, and
 * updateUI keeps role_list in the same order as the applicant rows. Accept and reject clicks read
 * the role id from the row name and send it to the model. checkApplyReturn then requests fresh
 * lists, moves an accepted applicant into union_listen's member list and shows a localized prompt.
 * A separate honor panel fades in and out when opened and closed.
 */
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;

using PBMessage;

public class UnionLog_Listen : MonoBehaviour
{
    private BaseModel union_model;
    private GameObject template_log;
    private GameObject template_audit;

    /// <summary>
    /// Applicant rows, each named by its role id, kept at the same indexes as role_list.
    /// </summary>
    private List<GameObject> applay_list;
    private List<PBMessage.GM_GangRole> role_list;
    public Union_Listen union_listen;

    /// <summary>
    /// Starts at 0 with a steep outgoing slope of 3 and levels off into 1, so fades move fast at
    /// first.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));

    //日志
    List<GameObject> log_list;

    private GameObject persent_obj;

    // Use this for initialization
    void Start()
    {
        role_list = new List<PBMessage.GM_GangRole>();
        applay_list = new List<GameObject>();
        log_list = new List<GameObject>();

        ChineseParse();
        template_log = transform.Find("Log/Panel/Table/template").gameObject;
        if (template_log == null)
        {
            Helper.LogError("UnionLog_Listen.cs template_log is error");
            return;
        }

        template_log.SetActive(false);

        template_audit = transform.Find("Applay/Panel/Table/template").gameObject;
        if (template_audit == null)
        {
            Helper.LogError("UnionLog_Listen.cs template_audit is error");
            return;
        }

        template_audit.SetActive(false);

        union_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        if (union_model == null)
        {
            Helper.LogError("UnionLog_Listen.cs union_model is error");
            return;
        }

        // These names match the private handlers below, which have no callers in this class.
        union_model.RegisterViewObject("checkApplyReturn", gameObject);
        union_model.RegisterViewObject("updateUnionLog", gameObject);
        union_model.RegisterViewObject("updateUI", gameObject);//工会申请列表..
        union_model.notifyfunction("SendRequestAllApplyMemberInfo", null);

        if (union_listen == null)
        {
            Helper.LogError("UnionLog_Listen.cs union_listen is error");
            return;
        }

        persent_obj = transform.Find("HonorPanel").gameObject;
    }

    private void ChineseParse()
    {
        FTFunctionClass.ChangeLabeText(transform, "Applay/null_label", Localization.Localize("union no people apply"));
        FTFunctionClass.ChangeLabeText(transform, "Log/null_label", Localization.Localize("union no day record"));
    }

    private void updateUnionLog(PBMessage.GM_AllGangLog alllog)
    {
        GameObject null_obj = transform.Find("Log/null_label").gameObject;
        if (alllog.logs.Count <= 0)
        {
            null_obj.SetActive(true);
        }
        else
        {
            null_obj.SetActive(false);
        }
      
        // Every old row is destroyed before the rebuild, so a refresh never stacks rows.
        for (int i = log_list.Count - 1; i >= 0;i-- )
        {
            GameObject log_obj = log_list[i];
            if(log_obj == null)
            {
                continue;
            }
            log_list[i].SetActive(false);

            GameObject.Destroy(log_list[i]);
            log_list.RemoveRange(i,1);
        }
        log_list.Clear();

        for (int i = 0; i < alllog.logs.Count; i++)
        {
            PBMessage.GM_GangLog log = alllog.logs[i];
            // Each row is named by its index padded to ten digits, so row 3 becomes 0000000003 and
            // string order matches row order.
            GameObject clone_obj = MathOperation.Clone(template_log.transform, i.ToString("D10"));
            Transform log_tran = clone_obj.transform;
            // Rows step 34 units down from the template's position.
            log_tran.localPosition += i * 34 * Vector3.down;
            // Long log text is cut to the 28-character limit by ShowLogChar.
            FTFunctionClass.ChangeLabeText(log_tran, "text", ShowLogChar(log.log, 28));

            FTFunctionClass.ChangeLabeText(log_tran, "day", log.time);


            log_list.Add(clone_obj);
        }
        // Clears the owner's update flag once the list is rebuilt.
        union_listen.is_update_log = false;
    }

    private void updateUI(PBMessage.GM_AllGangRole allgangrole)
    {
        UIScrollBar scroll_bar = transform.Find("Log/Scroll Bar").GetComponent<UIScrollBar>();
        // Resets the log scroll bar to 0 on every applicant refresh.
        scroll_bar.scrollValue = 0;

        role_list.Clear();
        foreach (GameObject obj in applay_list)
        {
            if (obj != null)
            {
                GameObject.Destroy(obj);
            }
        }
        applay_list.Clear();
        

        GameObject null_obj = transform.Find("Applay/null_label").gameObject;

        if (allgangrole.roles.Count <= 0)
        {
            null_obj.SetActive(true);
            // An empty list returns here, after the old rows and roles have already been cleared.
            return;
        }
        else
        {
            null_obj.SetActive(false);
        }

        for (int i = 0; i < allgangrole.roles.Count; i++)
        {
            PBMessage.GM_GangRole role = allgangrole.roles[i];
            // The row is named by role id so ClickAuditYes and ClickAuditNo can parse it back from
            // the button's parent.
            GameObject clone_obj = MathOperation.Clone(template_audit.transform, role.roleId.ToString());
            // Rows are 53 units apart and their position is set outright, not offset from the
            // template.
            clone_obj.transform.localPosition = Vector3.down * 53 * i;

            //名称
            UILabel name_label = clone_obj.transform.Find("name").GetComponent<UILabel>();
            name_label.text = role.name;
            //等级
            UILabel grade_label = clone_obj.transform.Find("grade").GetComponent<UILabel>();
            grade_label.text = role.lv.ToString();
            //战力
            UILabel fightval_label = clone_obj.transform.Find("fightval").GetComponent<UILabel>();
            fightval_label.text = role.power.ToString() ;
            //排行
            UILabel rank_label = clone_obj.transform.Find("fightval_rank").GetComponent<UILabel>();
            rank_label.text = role.rank.ToString();
            //玩家阶层
            UILabel vocation_label = clone_obj.transform.Find("professiion").GetComponent<UILabel>();
            // The localization key is built from the vocation number, so vocation 2 reads the key
            // professional 2.
            vocation_label.text = Localization.Localize("professional " + role.vocation.ToString());
   

            role_list.Add(role);
            applay_list.Add(clone_obj);
        }

        // Runs after every row exists, so each clone loses its UIPanel.
        DeletePanel();
    }

    //删除不在碰撞区域的判定
    private void DeletePanel()
    {
        foreach (GameObject obj in applay_list)
        {
            UIPanel panel = obj.GetComponent<UIPanel>();
            if (panel != null)
            {
                GameObject.Destroy(panel);
            }
        }
    }

    void OpenPersent()
    {
        PlayAudio(true);
        DisplayGameObject(persent_obj);
    }

    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }

    void ClosePersent(GameObject btn_obj)
    {
        PlayAudio(false);
        // Resets the close button's scale before the panel fades out.
        btn_obj.transform.localScale = Vector3.one;
        HiddenGameObject(persent_obj);
    }

    public void UpdateUnionLog()
    {
        // Gets the model again instead of relying on Start, so a call made before Start still
        // finds it.
        union_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        if (union_model == null)
        {
            Helper.LogError("UnionLog_Listen.cs union_model is error");
            return;
        }

        union_model.notifyfunction("SendRequestLog", null);
    }

    void ClickAuditYes(GameObject go)
    {
        PlayAudio(true);

        string name = go.transform.parent.name;

        // The parent row's name is the role id set in updateUI. int.Parse throws if that name is
        // not numeric.
        int roleId = int.Parse(name);
        union_model.notifyfunction("SendCheckMemberJoininUnion", roleId);        
    }

    void ClickAuditNo(GameObject go)
    {
        PlayAudio(true);

        string name = go.transform.parent.name;

        int roleId = int.Parse(name);
        union_model.notifyfunction("SendRejectMemberJoininUnion", roleId);    
    }

    private void checkApplyReturn(PBMessage.GM_Result result)
    {
        // Both lists are requested again whatever the outcome.
        union_model.notifyfunction("SendRequestLog", null);
        union_model.notifyfunction("SendRequestAllApplyMemberInfo", null);

        string promptString = string.Empty;

        // A non-negative result is the role id that was handled, and negative values are error
        // codes.
        if (result.m_Result >= 0)
        {
            string thisId = result.m_Result.ToString();

            // 同意
            int isAgree = -1;
            // TryParse writes 0 when userData is not a number, and the check below treats that the
            // same as an explicit 0.
            int.TryParse(result.userData, out isAgree);
            if (isAgree == 0)
            {
                PBMessage.GM_GangRole role = getIdPlayer(int.Parse(thisId));
                if (role == null)
                {
                    Helper.LogError("choose applay error...");
                    // When the id is not in role_list, the method returns without showing any
                    // prompt.
                    return;
                }
                // Job 3 is set on the role before it is added to union_listen's member list.
                role.job = 3;
                union_listen.role_list.Add(role);
            }

            promptString = Localization.Localize("union check pass error 5");
        }
        else if (result.m_Result == -1)
        {
            promptString = Localization.Localize("union tickout error 2");
        }
        else if (result.m_Result == -2)
        {
            promptString = Localization.Localize("union check pass error 1");
        }
        else if (result.m_Result == -3)
        {
            promptString = Localization.Localize("union check pass error 2");
        }
        else if (result.m_Result == -4)
        {
            promptString = Localization.Localize("union check pass error 3");
        }
        else if (result.m_Result == -100)
        {
            promptString = Localization.Localize("union check pass error 4");
        }

        // Codes other than those listed leave the prompt empty.
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, promptString);    
    }

    private void removeOneMessage(string Id, int isAgree)
    {
        for (int i = 0; i < applay_list.Count; i++)
        {
            GameObject obj = applay_list[i];
            if (obj.name.Equals(Id))
            {
                GameObject.Destroy(obj);
                if (isAgree == 0)//同意..
                {
                    PBMessage.GM_GangRole role = role_list[i];
                    role.job = 3;//新会员.
                    union_listen.role_list.Add(role);
                }

                role_list.RemoveRange(i, 1);
                applay_list.RemoveRange(i, 1);
            }
        }
    }

    private PBMessage.GM_GangRole getIdPlayer(int id)
    {
        // Linear search that returns the first match, or null if none is found.
        for (int i = 0; i < role_list.Count; i++)
        {
            PBMessage.GM_GangRole role = role_list[i];
            if(role == null)
            {
                continue;
            }

            if (role.roleId == id)
            {
                return role;
            }
        }

        return null;
    }

    //日志时间戳。
    private string LogTime(long time)
    {
        System.DateTime dt = new System.DateTime(time);
        string timeStr = dt.ToString("yyyy-MM-dd HH:mm:ss");
        return timeStr;
    }

    void HiddenGameObject(GameObject obj)
    {
        UIPanel panel = obj.GetComponent<UIPanel>();
        // A panel already at zero alpha is hidden at once without a tween.
        if (panel.alpha == 0f)
        {
            obj.SetActive(false);
            return;
        }

        obj.SetActive(true);
        panel.alpha = 0f;
        TweenAlpha alpha = obj.GetComponent<TweenAlpha>();
        if (alpha != null)
        {
            GameObject.Destroy(alpha);
        }

        // Any existing fade component is replaced, so two tweens never drive the alpha at once.
        alpha = obj.AddComponent<TweenAlpha>();
        alpha.from = 1f;
        alpha.to = 0f;
        alpha.animationCurve = mTweenCurve;
        alpha.style = UITweener.Style.Once;
        alpha.duration = 0.1f;
        alpha.method = UITweener.Method.EaseIn;
        // The panel is the event receiver, so HiddenFinish deactivates it when the 0.1 second fade
        // ends.
        alpha.eventReceiver = obj;
        alpha.onFinished = HiddenFinish;
    }

    void HiddenFinish(UITweener tweener)
    {
        if (tweener.eventReceiver != null)
        {
            tweener.eventReceiver.SetActive(false);
        }
    }

    //显示
    void DisplayGameObject(GameObject obj)
    {
        obj.SetActive(true);
        UIPanel panel = obj.GetComponent<UIPanel>();
        // Starts from 0 so the fade in is visible even if the panel was left fully opaque.
        panel.alpha = 0f;

        TweenAlpha alpha = obj.GetComponent<TweenAlpha>();
        if (alpha != null)
        {
            GameObject.Destroy(alpha);
        }

        alpha = obj.AddComponent<TweenAlpha>();
        alpha.from = 0f;
        alpha.to = 1f;
        alpha.animationCurve = mTweenCurve;
        alpha.style = UITweener.Style.Once;
        alpha.duration = 0.1f;
        // There is no finish handler, so the panel stays active at full alpha.
        alpha.method = UITweener.Method.EaseIn;
    }

    /// <summary>
    /// Cuts to maxLength - 2 visible characters and then appends "...". With maxLength 28, a longer text keeps
    /// 26 visible characters.
    /// </summary>
    private string ShowLogChar(string content,int maxLength)
    {
        // Text no longer than maxLength is returned unchanged, so a 28-character log with
        // maxLength 28 keeps every character.
        if (string.IsNullOrEmpty(content) || content.Length <= maxLength)
        {
            return content;
        }

        int index = 0;
        int len = 0;
        bool hasEllipse = false;
        while (index < content.Length)
        {
            if (content[index] == '[')
            {
                // A '[' skips eight characters without counting them, the length of a color tag
                // such as [00FF00].
                index += 8;
            }
            else
            {
                index++;
                len++;
                // Counting stops at maxLength - 2 visible characters, and the ellipsis is added
                // only if more text remains.
                if (len >= maxLength - 2)
                {
                    if (index < content.Length)
                    {
                        hasEllipse = true;
                    }
                        
                    break;
                }
            }
        }

        // The index is capped because a tag skip can run past the end. For example, 30 plain
        // characters with maxLength 28 stop at index 26, giving 26 characters followed by "...".
        string str = content.Substring(0, Mathf.Min(index, content.Length));
        if (hasEllipse)
        {
            str = "...".Insert(0, str);
        }

        return str;
    }
}
