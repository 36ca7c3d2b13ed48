/*
 * Builds the daily reward list window. On Start it localizes labels, registers this object with
 * the everyday reward model for three callbacks and requests the data; the model's
 * ReturnEveryDayReward, ReceiveResult and NoticeUpdateDayReward calls then fill or rebuild one
 * cloned row per reward. Rows put claimable entries first and use a static position table within
 * each group. Each row's button is set from the entry's state to claim, open a detail window or
 * navigate elsewhere. Detail windows open under a mask, the model's restoreReward handler set here
 * hides it again, and OnDestroy unregisters and resets the model's shared state.
 */
using UnityEngine; 
using FallenTitan;
using PBMessage;
using System.Collections.Generic;
using ZalveFen;

public class UI_EverydayReward : MonoBehaviour 
{
    /// <summary>
    /// Row template; every row is cloned from it and named after the entry's ActiveID, which the
    /// click handlers parse back.
    /// </summary>
    Transform cloneItem;
    /// <summary>
    /// Template for one reward icon inside a row's rewardIcon container.
    /// </summary>
    Transform cloneReward;
    /// <summary>
    /// Container the rows are parented to; its parent holds the Label whose collider is toggled
    /// around the slide-in animation.
    /// </summary>
    Transform activeTrans;
    EverydayRewardModel model;

    string rewardStr;
    string unArriveTime;
    string detailStr;
    string goStr;

    /// <summary>
    /// ActiveID of the last row whose detail button was clicked, copied into the detail window once
    /// its open callback fires.
    /// </summary>
    int clickDetailActiveID;

    /// <summary>
    /// Static, so it is filled once and shared by every instance; maps ActiveID to a sort position,
    /// see InitOrderPos.
    /// </summary>
    static Dictionary<int, int> RewardPos;
    /// <summary>
    /// Built lazily on the first detail click; ActiveIDs without an entry fall back to
    /// ShowCommonDetail.
    /// </summary>
    Dictionary<int, EventHandler> detailEventDic;

    static Wait.WaitTimeOutDel tj;

	// Use this for initialization
	void Start () 
    {
        // Must run before any data arrives, because SortReward reads RewardPos when rows are
        // ordered.
        InitOrderPos();
        Transform anchor = transform.Find("Camera/Panel/Anchor");
        cloneItem = anchor.Find("item");
        cloneReward = anchor.Find("reward");
        activeTrans = anchor.Find("Panel/offset");

        ChineseParse();
        FTFunctionClass.ChangeLabeText(anchor, "bk/title", rewardStr);
        // The row template's label gets the title text followed by " :" before any clone is made,
        // so every row inherits it.
        FTFunctionClass.ChangeLabeText(cloneItem, "Label (reward)", " :".Insert(0, rewardStr));

        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EverydayReward) as EverydayRewardModel;
        if (model != null)
        {
            // The registered names match the methods below that the model calls with results.
            model.RegisterViewObject("ReturnEveryDayReward", gameObject);
            model.RegisterViewObject("ReceiveResult", gameObject);
            model.RegisterViewObject("NoticeUpdateDayReward", gameObject);

            // The "send" wait is stopped in ReturnEveryDayReward when data returns, and again in
            // OnDestroy in case the window closes first.
            Wait.showLoad("send");
            model.notifyfunction("RequestRewardData", null);
        }
	}

    void OnDestroy()
    {
        if (model != null)
        {
            model.UngisterViewObject(gameObject);
            // Clears the mask-restore handler, the receive flag and the cache so a later window
            // starts from fresh model state; UI_PhoneGift checks restoreReward for null before
            // calling it.
            model.restoreReward = null;
            model.Receive = false;
            model.ClearCache();
        }
        Wait.stopWait("send");
    }

    void ChineseParse()
    {
        rewardStr = Localization.Localize("everyday reward title");
        unArriveTime = Localization.Localize("everyday reward unArriveTime");
        detailStr = Localization.Localize("everyday reward detail");
        goStr = Localization.Localize("everyday reward go");
    }

    /// <summary>
    /// Returns claimable entries (ActiveState 1) first, then all others, each group sorted by
    /// SortReward; null entries are dropped. Returns null, never an empty list, when the input is
    /// null, empty or holds only nulls. Example: 801 in state 0 and 204 and 150 in state 1 give
    /// [150, 204, 801], since 150 has position 2 and 204 position 3.
    /// </summary>
    List<EverydayReward> OrderReward(List<EverydayReward> list)
    {
        if (list == null || list.Count == 0) { return null; }

        List<EverydayReward> tarList = new List<EverydayReward>();
        List<EverydayReward> otherList = new List<EverydayReward>();

        for (int i = 0; i < list.Count; i++)
        {
            EverydayReward er = list[i];
            if (er == null) { continue; }
            if (er.ActiveState == 1) { tarList.Add(er); }
            else { otherList.Add(er); }
        }

        if (tarList.Count > 0)
        {
            // List.Sort is not stable, so entries with equal positions, including every ID missing
            // from RewardPos (position 0, placed ahead of listed IDs), may come out in any order.
            tarList.Sort(SortReward);
            if (otherList.Count > 0)
            {
                otherList.Sort(SortReward);
                tarList.AddRange(otherList);
            }
            return tarList;
        }
        else if (otherList.Count > 0)
        {
            otherList.Sort(SortReward);
            return otherList;
        }
        return null;
    }

    void ReturnEveryDayReward()
    {
        // An empty result shows the no-reward text instead of rows.
        List<EverydayReward> list = OrderReward(model.AllReward);
        Wait.stopWait("send");
        if (list == null || list.Count == 0)
        {
            FTFunctionClass.ChangeLabeText(
                transform, "Camera/Panel/Anchor/Label", 
                Localization.Localize("everyday no reward"));
            return;
        }

        //设置关闭界面的白化还原
        model.restoreReward = new EventHandler(RestoreWindow);

        // Enabled while the first rows slide in; BlindMoveEnd disables it when the last animated
        // row finishes.
        activeTrans.parent.Find("Label").collider.enabled = true;
        for (int i = 0; i < list.Count; i++)
        {
            EverydayReward er = list[i];
            // The clone's name is the ActiveID so ClickDetailBtn and ClickReceiveBtn can recover
            // it from the button's parent.
            GameObject clone = MathOperation.Clone(cloneItem, er.ActiveID.ToString());
            Transform cTrans = clone.transform;
            cTrans.parent = activeTrans;
            // Rows stack downward 140 units apart: row 0 at the template position, row 2 at 280
            // below it.
            cTrans.localPosition -= i * 140 * Vector3.up;

            //前排脚手架
            if (i <= 3)
            {
                Vector3 endPos = cTrans.localPosition;
                cTrans.localPosition += 930 * Vector3.right;
                // Only the last animated row gets the finish callback: row 3, or the final row
                // when there are fewer than four, so BlindMoveEnd runs once.
                if (i == 3 || i + 1 == list.Count)
                {
                    Blinds.Begin(cTrans, i * 0.05f, 0.3f, cTrans.localPosition, endPos, new UITweener.OnFinished(BlindMoveEnd));
                }
                else
                {
                    Blinds.Begin(cTrans, i * 0.05f, 0.3f, cTrans.localPosition, endPos, null);
                }
            }

            UITexture tt = cTrans.Find("icon/Texture").GetComponent<UITexture>();
            // IconPath is relative; "icon/" is prefixed before the pak lookup.
            tt.mainTexture = PakFileManager.getInstance().getTextureFromPak(er.IconPath.Insert(0, "icon/"));

            FTFunctionClass.ChangeLabeText(cTrans, "Label (name)", er.ActiveName);
            FTFunctionClass.ChangeLabeText(cTrans, "Label (describe)",
                FTFunctionClass.ReplaceStrByDots(er.ActiveDes, 29, "..."));

            SetDetailReward(cTrans, er);

            Transform btnTrans = cTrans.Find("Button");
            SetState(btnTrans, er);
        }       
    }

    /// <summary>
    /// Fills a row's reward area: a non-empty RewardStr is shown as text, otherwise one icon per
    /// RoList entry is cloned side by side. Existing icons are destroyed first so rebuilding a row
    /// does not stack duplicates.
    /// </summary>
    void SetDetailReward(Transform target, EverydayReward er)
    {
        if (er == null) { return; }

        Transform rewardIconTrans = target.Find("rewardIcon");
        for (int k = 0; k < rewardIconTrans.childCount; k++)
        {
            Transform childTrans = rewardIconTrans.GetChild(k);
            // Destroy is deferred to the end of the frame, so the child count does not shrink
            // during this loop.
            Object.Destroy(childTrans.gameObject);
        }

        if (string.IsNullOrEmpty(er.RewardStr))
        {
            // The text label is cleared when icons are used instead.
            FTFunctionClass.ChangeLabeText(target, "Label (detail)", null);
            if (er.RoList == null) { return; }

            float pCount = 0;
            for (int j = 0; j < er.RoList.Count; j++)
            {
                RewardObj ro = er.RoList[j];
                Transform t = MathOperation.Clone(cloneReward, rewardIconTrans).transform;
                t.localPosition += pCount * Vector3.right;

                UITexture tt = t.Find("Texture").GetComponent<UITexture>();

                // Known type IDs get their texture at once; unknown ones get a UI_DynamicIcon
                // holding the texture and the ID.
                Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)ro.TypeId);
                if (obj != null)
                {
                    Utility.SetTexture(obj, tt);
                }
                else
                {
                    UI_DynamicIcon udi = t.gameObject.AddComponent<UI_DynamicIcon>();
                    udi.texture = tt;
                    udi.typeId = (uint)ro.TypeId;
                }

                UILabel tempLabel = FTFunctionClass.ChangeLabeText(t, "Label", ro.Count.ToString().Insert(0, "x "));
                // Each next icon is shifted by 60 plus the width of this icon's count label, so a
                // wide "x 1000" pushes later icons further right.
                pCount += 60 + Utility.ComputeLabelSize(tempLabel).x;
            }
        }
        else
        {
            FTFunctionClass.ChangeLabeText(target, "Label (detail)", er.RewardStr);
        }
    }

    //0-无法领取 1-领取 2-前往 3-详细
    void SetState(Transform btnTrans, EverydayReward er)
    {
        // ActiveState 1 wires ClickReceiveBtn, 3 wires ClickDetailBtn, 2 hands GoDireciton and
        // CloseWindow to a UI_GuideBtn, and 0 or any other value disables the button's collider
        // and shows text only.
        if (er == null) { return; }

        // bk1 carries the text and optional sprite; bk2 is shown only for the claimable state.
        Transform tarTrans = btnTrans.Find("bk1");
        Transform secTrans = btnTrans.Find("bk2");

        switch (er.ActiveState)
        {
            case 0:
                {
                    btnTrans.collider.enabled = false;
                    secTrans.gameObject.SetActive(false);

                    Transform overTrans = tarTrans.Find("Sprite");
                    overTrans.gameObject.SetActive(false);
                    FTFunctionClass.ChangeLabeText(tarTrans, "Label", unArriveTime);

                    tarTrans.gameObject.SetActive(true);
                }
                break;
            case 1:
                {
                    btnTrans.collider.enabled = true;
                    tarTrans.gameObject.SetActive(false);
                    secTrans.gameObject.SetActive(true);
                    UIEventListener.Get(btnTrans.gameObject).onClick = ClickReceiveBtn;
                }
                break;
            case 2:
                {
                    btnTrans.collider.enabled = true;
                    secTrans.gameObject.SetActive(false);
                    FTFunctionClass.ChangeLabeText(tarTrans, "Label", goStr);
                    Transform spriteTrans = tarTrans.Find("Sprite");
                    ChangeSprite(spriteTrans, "1");
                    spriteTrans.gameObject.SetActive(true);
                    tarTrans.gameObject.SetActive(true);

                    UI_GuideBtn ugb = btnTrans.GetComponent<UI_GuideBtn>();
                    // Reuses an existing UI_GuideBtn instead of adding a second one.
                    if (ugb == null) { ugb = btnTrans.gameObject.AddComponent<UI_GuideBtn>(); }
                    ugb.Init(er.GoDireciton, new EventHandler(CloseWindow));
                }
                break;
            case 3:
                {
                    btnTrans.collider.enabled = true;
                    secTrans.gameObject.SetActive(false);
                    FTFunctionClass.ChangeLabeText(tarTrans, "Label", detailStr);
                    Transform spriteTrans = tarTrans.Find("Sprite");
                    ChangeSprite(spriteTrans, "2");
                    spriteTrans.gameObject.SetActive(true);
                    tarTrans.gameObject.SetActive(true);
                    UIEventListener.Get(btnTrans.gameObject).onClick = ClickDetailBtn;
                }
                break;
            default:
                {
                    btnTrans.collider.enabled = false;
                    secTrans.gameObject.SetActive(false);
                    Transform overTrans = tarTrans.Find("Sprite");
                    overTrans.gameObject.SetActive(false);
                    FTFunctionClass.ChangeLabeText(tarTrans, "Label", "error state");

                    tarTrans.gameObject.SetActive(true);
                }
                break;
        }

        // The row background sprite also marks claimable rows.
        if (er.ActiveState == 1)
        {
            ChangeSprite(btnTrans.parent.Find("Sprite (di)"), "label_3_1_1");
        }
        else
        {
            ChangeSprite(btnTrans.parent.Find("Sprite (di)"), "label_3_1");
        }
    }

    /// <summary>
    /// Routes a detail click by the row's ActiveID, parsed from the button parent's name; a name
    /// that is not an integer is ignored.
    /// </summary>
    void ClickDetailBtn(GameObject go)
    {
        int pID;
        if (!int.TryParse(go.transform.parent.name, out pID))
        {
            return;
        }
        // Stored before dispatch because the window-open callbacks read it later.
        clickDetailActiveID = pID;

        if (detailEventDic == null)
        {
            detailEventDic = new Dictionary<int, EventHandler>();
            detailEventDic.Add(204, ShowVipDetail);
            detailEventDic.Add(150, ShoPhoneDetail);
            detailEventDic.Add(202, ShoKeyDetail);
            detailEventDic.Add(403, ShowArenaDetail);
            detailEventDic.Add(404, ShowArenaDetail);
            detailEventDic.Add(815, ShowAppraiseDetail);
        }

        // Example: 403 or 404 goes to ShowArenaDetail, 815 to ShowAppraiseDetail, and an unlisted
        // ID such as 801 to ShowCommonDetail.
        if (detailEventDic.ContainsKey(pID))
        {
            detailEventDic[pID].Invoke(go);
        }
        else
        {
            ShowCommonDetail(go);
        }
    }

    void ShowVipDetail(GameObject go)
    {
        if(model != null)
        {
            // Each detail path shows the mask first; RestoreWindow, installed as the model's
            // restoreReward, hides it again when a child such as UI_PhoneGift calls restoreReward
            // on destroy.
            ShowMask(true);
            model.OpenVipGiftWindow();
        }
    }

    void ShoPhoneDetail(GameObject go)
    {
        if (model != null)
        {
            ShowMask(true);
            model.OpenPhoneGiftWindow();
        }
    }

    void ShoKeyDetail(GameObject go)
    {
        if (model != null)
        {
            ShowMask(true);
            model.OpenKeyGiftWindow();
        }
    }

    void ShowArenaDetail(GameObject go) 
    {
        ShowMask(true);

        GTScene curScene = GTSceneManager.GetManager().GetCurrentScene();

        GTWindowManager.OpenWindow(curScene, "ui/scene_edReward/template2",
            GTWindow.WindowLayer.GrandsonWindow, typeof(RewardDetailWindow), OpenArenaDetailCallback);
    }

    void ShowAppraiseDetail(GameObject go)
    {
        // On this language branch a "FenretoControllerShowReview" wait is shown whose callback
        // stops it, and neither the mask nor the appraise window is opened.
        if (GameApplicationInformation.language() == Language.Koren)
        {
            Wait.showLoad("FenretoControllerShowReview", true, 
                (str) => { Wait.stopWait(str); return; }, 5f);
        }
        else
        {
            ShowMask(true);

            GTScene curScene = GTSceneManager.GetManager().GetCurrentScene();

            // Shares ShowArenaDetail's callback, so activeID is passed only if the window has a
            // UI_RewardTemplate2.
            GTWindowManager.OpenWindow(curScene, "ui/scene_edReward/appraise",
                GTWindow.WindowLayer.GrandsonWindow, typeof(AppraiseWindow), OpenArenaDetailCallback);
        }
    }	

    void ShowCommonDetail(GameObject go)
    {
        ShowMask(true);

        GTScene curScene = GTSceneManager.GetManager().GetCurrentScene();

        GTWindowManager.OpenWindow(curScene, "ui/scene_edReward/detail",
            GTWindow.WindowLayer.GrandsonWindow, 
            typeof(RewardDetailWindow), OpenDetailCallback);
    }

    void ClickReceiveBtn(GameObject go)
    {
        // Ignored while model.Receive is set, so repeated clicks send no further request;
        // OnDestroy resets the flag.
        if (model != null)
        {
            if (model.Receive) { return; } 
            int pID;
            if (!int.TryParse(go.transform.parent.name, out pID))
            {
                return;
            }

            // Finishes the welfare-activity guide step if it is still pending, before the claim is
            // sent.
            NewGuidelines guide = NewGuidelines.NG_WELFAREACTIVITY;
            if (Guide_Model.GetHasGuide(guide))
            {
                GuideManage.GetInterface().CloseGuide(guide);
                NewGuidanceManage.GetInterface().nofityFinishGuide(guide);
            }
            model.notifyfunction("RequestReceiveReward", pID);
        }
    }

    void ClickUnarriveTimeBtn(GameObject go)
    {
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, unArriveTime);
    }

    /// <summary>
    /// Open callbacks copy the clicked ActiveID onto the new window's component; a window without
    /// that component is left unchanged.
    /// </summary>
    void OpenArenaDetailCallback(GTWindow ui)
    {
        if (ui == null) { return; }
        UI_RewardTemplate2 template = ui.transform.GetComponent<UI_RewardTemplate2>();
        if (template != null)
        {
            template.activeID = clickDetailActiveID;
        }
    }

    void OpenDetailCallback(GTWindow ui)
    {
        if (ui == null) { return; }
        EverydayRewardDetail detail = ui.transform.GetComponent<EverydayRewardDetail>();
        if (detail != null)
        {
            detail.activeID = clickDetailActiveID;
        }
    }

    /// <summary>
    /// Rebuilds every row from model.AllReward without the slide-in animation.
    /// </summary>
    void ReceiveResult(EverydayReward receiveEr)
    {
        //删除原有数据
        for (int k = 0; k < activeTrans.childCount; k++)
        {
            Transform childTrans = activeTrans.GetChild(k);
            if (childTrans != null)
            {
                // Destroy is deferred, so counting up to childCount is unaffected by the removals.
                Destroy(childTrans.gameObject);
            }
        }

        // If OrderReward returns null, no rows are rebuilt.
        List<EverydayReward> list = OrderReward(model.AllReward);
        if (list == null) { return; }

        for (int i = 0; i < list.Count; i++)
        {
            EverydayReward er = list[i];
            // Here the clone is parented in the Clone call and renamed afterwards; the name still
            // carries the ActiveID for the click handlers.
            GameObject clone = MathOperation.Clone(cloneItem, activeTrans);
            clone.name = er.ActiveID.ToString();
            Transform cTrans = clone.transform;
            cTrans.localPosition -= i * 140 * Vector3.up;

            UITexture tt = cTrans.Find("icon/Texture").GetComponent<UITexture>();
            tt.mainTexture = PakFileManager.getInstance().getTextureFromPak(er.IconPath.Insert(0, "icon/"));

            FTFunctionClass.ChangeLabeText(cTrans, "Label (name)", er.ActiveName);
            FTFunctionClass.ChangeLabeText(cTrans, "Label (describe)",
                FTFunctionClass.ReplaceStrByDots(er.ActiveDes, 29, "..."));

            SetDetailReward(cTrans, er);

            Transform btnTrans = cTrans.Find("Button");
            SetState(btnTrans, er);
        }   
    }

    /// <summary>
    /// Model update notice, handled as a full rebuild.
    /// </summary>
    void NoticeUpdateDayReward(EverydayReward receiveEr)
    {
        ReceiveResult(receiveEr);
    }

    void ShowMask(bool enable)
    {
        // If the path is missing, nothing is toggled.
        Transform maskTrans = transform.Find("Camera/Panel/Anchor/bk/Sprite (mask)");
        if (maskTrans != null)
        {
            maskTrans.gameObject.SetActive(enable);
        }
    }

    void RestoreWindow(GameObject go) 
    {
        ShowMask(false);
    }

    void CloseWindow(GameObject go)
    {
        GTWindowManager.closeWindow(gameObject);
    }

    /// <summary>
    /// Runs once, from the last animated row's tween.
    /// </summary>
    void BlindMoveEnd(UITweener tweener)
    {
        activeTrans.parent.Find("Label").collider.enabled = false;
    }

    void ChangeSprite(Transform obj, string pic_name)
    {
        if (obj == null) { return; }
        UISprite us = obj.GetComponent<UISprite>();
        if (us == null) { return; }
        us.spriteName = pic_name;
    }

    /// <summary>
    /// Lower numbers sort first; IDs not listed get 0 from GetSortPos and so sort ahead of every
    /// listed one.
    /// </summary>
    void InitOrderPos()
    {
        if (RewardPos == null)
        {
            RewardPos = new Dictionary<int, int>();
            RewardPos.Add(801, 1);
            RewardPos.Add(150, 2);
            RewardPos.Add(204, 3);
            RewardPos.Add(803, 4);
            RewardPos.Add(202, 5);
            RewardPos.Add(404, 6);
            RewardPos.Add(403, 7);
            RewardPos.Add(804, 8);
            RewardPos.Add(807, 9);
            RewardPos.Add(806, 10);
            RewardPos.Add(805, 11);
        }
    }

    int GetSortPos(int activeId)
    {
        if (RewardPos == null || RewardPos.Count == 0)
        {
            return 0;
        }
        if (RewardPos.ContainsKey(activeId))
        {
            return RewardPos[activeId];
        }
        return 0;
    }

    /// <summary>
    /// Ascending by position: 801 (1) before 150 (2); two unlisted IDs compare equal.
    /// </summary>
    int SortReward(EverydayReward data1, EverydayReward data2)
    {
        int one = GetSortPos(data1.ActiveID);
        int two = GetSortPos(data2.ActiveID);
        if (one > two)
        {
            return 1;
        }
        else if (one < two)
        {
            return -1;
        }
        return 0;
    }
}
