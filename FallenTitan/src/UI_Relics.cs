/*
 * Runs the relics tower screen. It registers with the relics model under five names that match the
 * Update…Result methods, and it sends requests by name through notifyfunction. When results arrive
 * it redraws the tower view and the right-hand panel. UpdateData copies the server's floor state
 * and counters into fields, and the chapter and floor-in-chapter properties derive display values
 * from those fields. A sweep runs as a loop: confirming the dialog requests one sweep, each result
 * plays a climb animation, and ClimbEndCallback then requests the next sweep or stops. Names
 * registered in Start are unregistered with the same names in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class UI_Relics : MonoBehaviour {
	/// <summary>
	/// Fetched by model type in Start. If it is null, Start returns before registering, so rt and
	/// the sweep flags stay unset.
	/// </summary>
	private BaseModel m_model;
    private int m_historyFloor;//历史层数
    private int m_currentFloor;//当前层数
    private int m_floorCount;//通天塔回合数
    private int m_resetCount;//重置剩余次数
    private int m_fightCount;//挑战次数
    private int m_RefreshDiamond;//刷新需要的钻石
    /// <summary>
    /// Set by SureSweep before the first sweep request and cleared when a sweep result fails.
    /// ClimbEndCallback continues the sweep loop only while this is true.
    /// </summary>
    private bool m_isSweepState;
    /// <summary>
    /// Set by the cancel button and cleared by RightRefresh(false, …). Only ClimbEndCallback reads
    /// it, so the sweep stops after the current climb animation ends, not at once.
    /// </summary>
    private bool m_isCancel;

    /// <summary>
    /// Tower view under the "tower" child. It builds the floors, marks cleared ones, moves the
    /// focus and plays the climb animation that ends in ClimbEndCallback.
    /// </summary>
    private UI_RelicsTower rt;
    /// <summary>
    /// Rewards of the latest sweep step. UpdateSweepResult sets them before any RightRefresh(true,
    /// …) reads them through RightSweepStateInfo.
    /// </summary>
    private List<GM_SweepObject> m_objectdata;

    void Start() {
        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Relics);
        if (m_model == null) {
            Helper.LogError("UI_Relics.cs m_model is null....");
            return;
        }
        // Must follow the null check, because registration uses m_model.
        RegisterViewObject();
        m_isCancel = false;
        m_isSweepState = false;
        rt = transform.Find("tower").GetComponent<UI_RelicsTower>();

        Transform guideFight = transform.Find("btn/fight/GuidePoint");
        // While the relics guide flag is set, a guide pointer is shown on the fight button, and
        // OnClick_fight finishes the guide.
        bool isGuide = Guide_Model.guide_num[(int)NewGuidelines.NG_Relics];
        if (isGuide)
        {
            GuideManage.GetInterface().ShowGuide(NewGuidelines.NG_Relics, guideFight, Vector3.zero);
        }
    }

    void OnDestroy() {
        UngisterViewObject();
    }

    private void RegisterViewObject() {
        m_model.RegisterViewObject("UpdateOpenResult", gameObject);
        m_model.RegisterViewObject("UpdateJoinRelicsFBResult", gameObject);
        m_model.RegisterViewObject("UpdateResetResult", gameObject);
        m_model.RegisterViewObject("UpdateSweepResult", gameObject);
        m_model.RegisterViewObject("UpdateCancelSweepResult", gameObject);
    }

    private void UngisterViewObject() {
        m_model.UngisterViewObject("UpdateOpenResult", gameObject);
        m_model.UngisterViewObject("UpdateJoinRelicsFBResult", gameObject);
        m_model.UngisterViewObject("UpdateResetResult", gameObject);
        m_model.UngisterViewObject("UpdateSweepResult", gameObject);
        m_model.UngisterViewObject("UpdateCancelSweepResult", gameObject);
    }

    private void RequestJoinRelicsFB() {
        // The floor and the floors-per-chapter are copied into static RelicsModel fields before
        // the request is sent.
        RelicsModel.currentFloor = m_currentFloor;
        RelicsModel.floorCount = m_floorCount;
        m_model.notifyfunction("RequestJoinRelicsFB", null);
    }

    private void RequestReset() {
        m_model.notifyfunction("RequestReset", null);
    }
    private void RequestSweep() {
        m_model.notifyfunction("RequestSweep", null);
    }
    private void RequestCancelSweep() {
        m_model.notifyfunction("RequestCancelSweep", null);
    }

    /// <summary>
    /// UpdateData must come first, because every derived chapter and floor property divides by
    /// m_floorCount. The scroll here is not animated, unlike after a reset or a sweep.
    /// </summary>
    private void UpdateOpenResult(PBMessage.GM_RelicsReturn msg) {
        UpdateData(msg);
        rt.CreateAllFloor(m_floorCount, currentChapter);
        ChangeAllLogo();
        rt.ChangeFocusFloor(currentFloorNum);
        DragTowerVisibleArea(currentFloorNum,false);
        RightRefresh(false, currentChapter, currentFloorNum);
    }

    private void UpdateJoinRelicsFBResult(PBMessage.GM_Result msg) {
        int result = msg.m_Result;
        if (result == 0) {
        } else {
            // Builds the localization key from the code, so result 3 looks up "Relics result 3".
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Relics result " + result));
        }
    }

    void UpdateResetResult(GM_ResetReturn msg) {
        int result = msg.result;
        if (result == 0) {
            UpdateData(msg.data);
            ChangeAllLogo();
            rt.ChangeFocusFloor(currentFloorNum);
            DragTowerVisibleArea(currentFloorNum, true);
            RightRefresh(false, currentChapter, currentFloorNum);
        } else {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Relics result " + result));
        }
    }

    /// <summary>
    /// The rewards and the new floor are stored even when the sweep fails. On success, with 10
    /// floors per chapter, floor-in-chapter 1 re-marks the logos, and floors 1, 4 and 8 scroll the
    /// view. Both branches start the climb animation, and its callback decides whether the sweep
    /// continues.
    /// </summary>
    void UpdateSweepResult(GM_SweepRelicsReturn msg) {
        int result = msg.result;
        m_objectdata = msg.objectdata;
        m_currentFloor = msg.currentFloor;
        if (result == 0) {
            if (currentFloorNum == 1) {
                ChangeAllLogo();
            }
            if (currentFloorNum == 1 || currentFloorNum % 4 == 0) {
                DragTowerVisibleArea(currentFloorNum, true);
            }
        } else {
            RightRefresh(false, currentChapter, currentFloorNum);
            m_isSweepState = false;
            // Clears the accumulated log. RightSweepStateInfo only prepends to it, so it would
            // otherwise keep growing.
            UILabel t = transform.Find("info/sweep/log/detail").GetComponent<UILabel>();
            t.text = string.Empty;
        }
        rt.ClimbTower(currentFloorNum, ClimbEndCallback);
    }

    void UpdateCancelSweepResult(GM_Result msg) {
    }

    private void OnClick_sweep(GameObject go) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        string text = Localization.Localize("Relics words 20");
        GTDialogManager.DialogBox(Localization.Localize("Dialog title"), text, GTDialog.DialogStyle.OKCancel, SureSweep);
    }

    private void OnClick_cancelSweep(GameObject go) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        m_isCancel = true;
    }

    private void OnClick_fight(GameObject go) {

        bool isGuide = Guide_Model.guide_num[(int)NewGuidelines.NG_Relics];
        if (isGuide)
        {
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_Relics);                                                //　结束引导
        }

        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Checks the unlock level configured for the absolute current floor. With unlock_level 30
        // and a level-28 character, the prompt formats 30 into "Relics words 22".
        int unlock_level = Relics_Local.FloorInfo(m_currentFloor).unlock_level;
        int char_level = FTPlayerLocal.roleInfo.m_Level;
        if (char_level >= unlock_level) {
            RequestJoinRelicsFB();
        } else {
            string text = Localization.Localize("Relics words 22");
            text = string.Format(text, unlock_level);
            PromptMessage.GetInterface().notifyOneEvent(text);
        }
    }

    private void OnClick_reset(GameObject go) {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        string text = Localization.Localize("Relics words 21");
        // The text gets the diamond cost as its first argument and the remaining resets as its
        // second.
        text = string.Format(text, m_RefreshDiamond, m_resetCount);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenRelicsDialogBox(scene, SureReset, Localization.Localize("Relics words 8"), text);
    }

    private void SureSweep(GTDialog dialog, GTDialog.Action action) {
        if (action == GTDialog.Action.OK) {
            // Set before the request, so that the climb end callback of the result continues the
            // loop.
            m_isSweepState = true;
            RequestSweep();
        } 
    }

    private void SureReset(GTDialog dialog, GTDialog.Action action) {
        if (action == GTDialog.Action.OK) {
            RequestReset();
        } 
    }

    /// <summary>
    /// When sweep is true, the sweep log and cancel button replace the normal info and sweep
    /// button, and fight and reset are grayed. When it is false, the normal panel returns,
    /// RightBtnInfo recomputes the buttons from the counters, and any pending cancel is cleared.
    /// </summary>
    private void RightRefresh(bool sweep, int chapter,  int floor) {
        Transform N_state = transform.Find("info/normal");
        Transform S_state = transform.Find("info/sweep");
        Transform N_sweep = transform.Find("btn/sweep");
        Transform S_sweep = transform.Find("btn/cancel_sweep");
        Transform N_fight = transform.Find("btn/fight");
        GameObject N_fight_light = N_fight.Find("light").gameObject;
        Transform R_reset = transform.Find("btn/reset");

        if (sweep) {
            N_state.gameObject.SetActive(false);
            S_state.gameObject.SetActive(true);
            N_sweep.gameObject.SetActive(false);
            S_sweep.gameObject.SetActive(true);
            ButtonGray(N_fight, true);
            N_fight_light.SetActive(false);
            ButtonGray(R_reset, true);
            RightSweepStateInfo(chapter, floor);
        } else { 
            N_state.gameObject.SetActive(true);
            S_state.gameObject.SetActive(false);
            N_sweep.gameObject.SetActive(true);
            S_sweep.gameObject.SetActive(false);
            RightBtnInfo();
            RightNormalStateInfo(chapter, floor);
            m_isCancel = false; 
        }
    }

    /// <summary>
    /// Tints the "bg" and "text" children and turns the BoxCollider on or off, so a grayed button
    /// also stops receiving clicks.
    /// </summary>
    private void ButtonGray(Transform trans, bool gray) {
        FTFunctionClass.ChangeSpriteColor(trans.Find("bg"), gray);
        FTFunctionClass.ChangeSpriteColor(trans.Find("text"), gray);
        BoxCollider box = trans.GetComponent<BoxCollider>();
        box.enabled = !gray;
    }

    private void RightSweepStateInfo(int chapter, int floor) {
        UILabel title = transform.Find("info/sweep/log/title").GetComponent<UILabel>();
        string round = Localization.Localize("Relics words 11");
        // The title shows floor + 1, while the detail line below formats floor itself.
        round = string.Format(round , (floor + 1));
        title.text = round;

        string text = Localization.Localize("Relics words 12");
        string txt_chapter = Localization.Localize("Relics chapter " + chapter);
        text = string.Format(text, txt_chapter, floor);
        // Appends each reward as "[count name][-]," after its s_color prefix. Ids missing from the
        // object table are skipped.
        for (int i = 0; i < m_objectdata.Count; i++) {
            Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)m_objectdata[i].objectid);
            if (type_object != null) {
                string name = type_object.m_name;
                text += type_object.s_color;
                text += "[" + m_objectdata[i].objectcount + name + "][-]" + ",";
            }
        }
        UILabel detail = transform.Find("info/sweep/log/detail").GetComponent<UILabel>();
        // The new entry is prepended, so the latest sweep step appears at the top.
        detail.text = text + "\n" + detail.text;
    }

    private void RightNormalStateInfo(int chapter, int floor) {
        // Floor config and rewards are looked up with the floor value passed in, while the title
        // text uses the absolute m_currentFloor.
        Ctype_secret ftfloor = Relics_Local.FloorInfo(floor);
        UILabel title = transform.Find("info/normal/title/text").GetComponent<UILabel>();
        string txt_chapter = Localization.Localize("Relics chapter " + chapter);
        txt_chapter = string.Format(txt_chapter, chapter);
        txt_chapter += string.Format(Localization.Localize("Relics words 2"),m_currentFloor);
        title.text = txt_chapter;

        string text = string.Empty;
        UILabel detail = transform.Find("info/normal/detail").GetComponent<UILabel>();
        text = Localization.Localize("Relics words 3");
        detail.text = text + ftfloor.remark;

        UILabel attack = transform.Find("info/normal/fight/text").GetComponent<UILabel>();
        attack.text = ftfloor.fighting.ToString();

        Transform reward = transform.Find("info/normal/reward/item_list");
        Transform reward_item01 = reward.Find("item");
        List<Ctype_secretreward> rewardlist = Relics_Local.FloorReward(floor);

        // Every child is hidden first, including the "item" template. Entries "item_0" to
        // "item_n-1" are then reused or cloned from the template, so extra entries left from an
        // earlier floor stay hidden.
        foreach (Transform ui in reward) {
            ui.gameObject.SetActive(false);
        }
        for (int i = 0; i < rewardlist.Count; i++) {
            Transform child_trans = null;
            string item_name = "item_" + i;
            child_trans = reward.Find(item_name);
            if (child_trans == null) {
                child_trans = MathOperation.Clone(reward_item01, item_name).transform;
            }
            child_trans.gameObject.SetActive(true);

            Ctype_secretreward data = rewardlist[i];
            int objectid = data.objectid;
            int objectcount = data.objectnum;
            Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)objectid);
            if (type_object != null) {
                GameObject Label_item = child_trans.Find("name").gameObject;
                FTFunctionClass.ChangeLabelText(Label_item, type_object.s_color + type_object.m_name + "*" + objectcount);
                FTFunctionClass.ChangeTexture(child_trans, "texture", type_object.m_objecticon);
                GameObject Label_low = child_trans.Find("Label").gameObject;
                // Only a ratio of exactly 10000 leaves the label empty. Any other ratio shows "Low
                // Probability".
                if (data.ratio != 10000) {
                    FTFunctionClass.ChangeLabelText(Label_low, "Low Probability");
                } else {
                    FTFunctionClass.ChangeLabelText(Label_low, string.Empty);
                }
            }
        }
        //刷新排列
        UITable uiTable = reward.GetComponent<UITable>();
        if (uiTable != null) {
            uiTable.Reposition();
        }
    }

    private void RightBtnInfo() {
        Transform S_btn = transform.Find("btn/sweep");
        // Sweep is grayed when the current floor equals the history floor. The same comparison
        // ends the sweep loop in ClimbEndCallback.
        if (m_currentFloor == m_historyFloor) {
            ButtonGray(S_btn,true);
        } else {
            ButtonGray(S_btn, false);
        }
        Transform F_btn = transform.Find("btn/fight");
        GameObject light = F_btn.Find("light").gameObject;
        // A fight count of zero or below grays the fight button and hides its light. The count
        // label still shows the raw number.
        if (m_fightCount <= 0) {
            ButtonGray(F_btn, true);
            light.SetActive(false);
        } else {
            ButtonGray(F_btn, false);
            light.SetActive(true);
        }
        Transform R_btn = transform.Find("btn/reset");
        if (m_resetCount <= 0) {
            ButtonGray(R_btn, true);
        } else {
            ButtonGray(R_btn, false);
        }

        UILabel countLabel = transform.Find("btn/count/num").GetComponent<UILabel>();
        countLabel.text = m_fightCount.ToString();
    }

    /// <summary>
    /// Does nothing beyond moving the focus unless a sweep is running. If the sweep is neither
    /// cancelled nor at the history floor, it shows the new rewards and requests the next step.
    /// Otherwise it prompts "Relics words 19" and restores the normal panel.
    /// </summary>
    private void ClimbEndCallback(int floorNum) {
        rt.ChangeFocusFloor(floorNum);
        if (m_isSweepState) {
            if (!m_isCancel && m_currentFloor != m_historyFloor) {
                RightRefresh(m_isSweepState, currentChapter, currentFloorNum);
                RequestSweep();
            } else {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Relics words 19"));
                RightRefresh(false, currentChapter, currentFloorNum);
            }
        }
    }

    /// <summary>
    /// With 10 floors per chapter and history floor 25: current floor 12 is chapter 2, below
    /// history chapter 3, so all 10 floors are marked. Current floor 23 is chapter 3, so floors up
    /// to 5 are marked.
    /// </summary>
    private void ChangeAllLogo() {
        if (currentChapter < historyChapter) {
            rt.ChangeAllLogo(m_floorCount, m_floorCount);
        } else {
            rt.ChangeAllLogo(m_floorCount, historyFloorNum);
        }
    }

    /// <summary>
    /// These divide by m_floorCount, so they must not be read before UpdateData sets it. Example
    /// with 10 floors per chapter: floor 25 gives chapter 3, floor 5; floor 20 gives chapter 2, and
    /// floor-in-chapter 10 (a remainder of 0 maps to the last floor).
    /// </summary>
    private int historyChapter { get { return (m_historyFloor - 1) / m_floorCount + 1; } }
    private int currentChapter { get { return (m_currentFloor - 1) / m_floorCount + 1; } }
    private int currentFloorNum {
        get {
            int floorInChapter = m_currentFloor % m_floorCount;
            floorInChapter = (floorInChapter == 0) ? m_floorCount : floorInChapter;
            return floorInChapter; 
        }
    }
    private int historyFloorNum {
        get {
            int floorInChapter = m_historyFloor % m_floorCount;
            floorInChapter = (floorInChapter == 0) ? m_floorCount : floorInChapter;
            return floorInChapter; 
        }
    }

    /// <summary>
    /// Must run before any derived property is read. It also refreshes the button states and stores
    /// the description into static RelicsModel.fightDis.
    /// </summary>
    private void UpdateData(GM_RelicsReturn msg) {
        m_historyFloor = msg.historyFloor;
        m_currentFloor = msg.currentFloor;
        m_floorCount = msg.floorCount;
        m_resetCount = msg.resetCount;
        m_fightCount = msg.fightCount;
        m_RefreshDiamond = msg.needDiamond;
        RelicsModel.fightDis = msg.describe;
        RightBtnInfo();
    }

    private void DragTowerVisibleArea(int floor, bool isPlayAni) {
        // Clamps the scroll target, so with 10 floors per chapter floors 7 to 10 all scroll to 7.
        if (floor >= m_floorCount - 3) {
            floor = m_floorCount - 3;
        }
        rt.DragTowerVisibleArea( floor, isPlayAni);
    }
}
