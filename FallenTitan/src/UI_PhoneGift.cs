/*
 * Runs the phone-binding reward window. Start registers with the active model for three callbacks,
 * requests the gift data and titles the window from the everyday reward entry with ID 150.
 * ShowPhoneGift lays out the reward icons and shows either the input form or the already-bound
 * text. A successful phone submit starts a 60-second resend countdown, and a verify result of 5
 * closes the window. OnDestroy unregisters and calls the everyday model's restoreReward so the
 * reward list window hides its mask.
 */
using UnityEngine;

using PBMessage;
using FallenTitan;
using ZalveFen;

public class UI_PhoneGift : MonoBehaviour 
{
    Transform panelTrans;
    Transform submitBtnTrans;

    /// <summary>
    /// Handles the phone requests; erModel is used only for the title and the restoreReward
    /// handler.
    /// </summary>
    BaseModel model;
    EverydayRewardModel erModel;

    //发送验证码的计时器
    int phoneTimer;
    /// <summary>
    /// Button text restored when the countdown ends; set only on the not-bound branch, the only one
    /// that shows the submit form.
    /// </summary>
    string submitStr;

	// Use this for initialization
	void Start () 
    {
        panelTrans = transform.Find("Camera/Panel/Anchor");

        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
        if (model != null)
        {
            model.RegisterViewObject("ShowPhoneGift", gameObject);
            model.RegisterViewObject("ReturnSubmitPhone", gameObject);
            model.RegisterViewObject("ReturnSubmitVerifyCode", gameObject);

            // Stopped in ShowPhoneGift when data arrives, or in OnDestroy.
            Wait.showLoad("send");
            model.notifyfunction("RequestPhoneGift", null);
        }

        erModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EverydayReward) as EverydayRewardModel;
        if (erModel != null)
        {
            EverydayReward er = erModel.FindActive(150);
            if (er != null)
            {
                FTFunctionClass.ChangeLabeText(panelTrans, "bk/title", er.ActiveName);
            }
        }
	}

    void OnDestroy() 
    {
        if (model != null)
        {
            model.UngisterViewObject(gameObject);
        }

        if (erModel != null && erModel.restoreReward != null)
        {
            // Hands control back to UI_EverydayReward, whose RestoreWindow hides the mask shown
            // before this window opened.
            erModel.restoreReward(gameObject);
        }
        Wait.stopWait("send");
    }

    void ShowPhoneGift(BindPhone bp)
    {
        Wait.stopWait("send");
        if (bp == null) { return; }

        FTFunctionClass.ChangeLabeText(panelTrans, "Label", bp.Oa.activityDescribe);

        //显示奖励
        if (bp.RewardObjList != null)
        {
            int len = bp.RewardObjList.Count;
            if (len > 0)
            {
                Transform rewardTrans = panelTrans.Find("reward");
                Transform offTrans = panelTrans.Find("top/offset");
                // Centers the icons: with 3 rewards the offset is 90 left and the items, 90 apart,
                // sit at -90, 0 and 90.
                offTrans.localPosition = (len - 1) * 45 * Vector3.left;

                for (int i = 0; i < len; i++)
                {
                    Transform itemTrans = MathOperation.Clone(rewardTrans, offTrans).transform;
                    itemTrans.localPosition += i * 90 * Vector3.right;

                    RewardObj ro = bp.RewardObjList[i];
                    UITexture rt = itemTrans.Find("Texture").GetComponent<UITexture>();
                    Utility.SetTexture((uint)ro.TypeId, rt);

                    // A count label is written only for more than one item.
                    if (ro.Count > 1)
                    {
                        FTFunctionClass.ChangeLabeText(itemTrans, "Label", Utility.GetNum(ro.Count));
                    }
                }
            }
        }

        // Not bound: both inputs get localized hints and both buttons the submit text; the bound
        // branch shows a fixed verify-result message.
        if (!bp.IsBind) //没绑定
        {
            Transform noTrans = panelTrans.Find("noVerify");
            submitBtnTrans = noTrans.Find("Button (submit)");
            submitStr = Localization.Localize("everyday reward submit");

            UIInput input1 = noTrans.Find("Input1").GetComponent<UIInput>();
            input1.defaultText = Localization.Localize("please input your phone");
            UIInput input2 = noTrans.Find("Input2").GetComponent<UIInput>();
            input2.defaultText = Localization.Localize("please input verify code");

            FTFunctionClass.ChangeLabeText(submitBtnTrans, "Label", submitStr);
            FTFunctionClass.ChangeLabeText(noTrans, "Button (verify)/Label", submitStr);
            noTrans.gameObject.SetActive(true);
        }
        else
        {
            Transform yesTrans = panelTrans.Find("verify");
            FTFunctionClass.ChangeLabeText(yesTrans, "Label", 
                Localization.Localize("auth code verify result 5"));
            yesTrans.gameObject.SetActive(true);
        }
    }

    void SubmitPhone(GameObject go) 
    {
        if (go == null) { return; }
        // Inputs are found as siblings of the clicked button, so the button must share a parent
        // with Input1 and Input2.
        Transform tempTrans = go.transform.parent;
        UIInput input1 = tempTrans.Find("Input1").GetComponent<UIInput>();
        // Invalid numbers are rejected locally with a prompt and no request is sent.
        if (!Utility.PhoneIsRight(input1.text))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,
                Localization.Localize("input phone error"));
            return;
        }

        model.notifyfunction("RequestSubmitPhone", input1.text);
    }

    void ReturnSubmitPhone(int result)
    {
        // The prompt key is built from the result, so 2 gives "phone verify result 2".
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, 
            Localization.Localize(result.ToString().Insert(0, "phone verify result ")));
        if (result == 0)
        {
            if (submitBtnTrans != null) 
            {
                submitBtnTrans.collider.enabled = false;
                Transform bgTrans = submitBtnTrans.Find("Background");
                FTFunctionClass.ChangeSpriteColor(bgTrans, true);
            }
            // Cancels any pending tick so a repeated success runs one countdown, not two
            // overlapping ones.
            CancelInvoke("StartPhoneTimer"); 
            phoneTimer = 60;
            StartPhoneTimer();
        }
    }

    /// <summary>
    /// Shows the remaining seconds, then schedules itself one second later; from 60 the label shows
    /// 60 down to 1, then the button is re-enabled with the submit text.
    /// </summary>
    void StartPhoneTimer() 
    {
        if (phoneTimer > 0)
        {
            FTFunctionClass.ChangeLabeText(submitBtnTrans, "Label", phoneTimer.ToString());
            phoneTimer--;
            Invoke("StartPhoneTimer", 1f);
        }
        else
        {
            submitBtnTrans.collider.enabled = true;
            Transform bgTrans = submitBtnTrans.Find("Background");
            FTFunctionClass.ChangeSpriteColor(bgTrans, false);
            FTFunctionClass.ChangeLabeText(submitBtnTrans, "Label", submitStr);
        }
    }

    void SubmitVerifyCode(GameObject go) 
    {
        if (go == null) { return; }
        Transform tempTrans = go.transform.parent;
        UIInput input2 = tempTrans.Find("Input2").GetComponent<UIInput>();
        // The code is sent as typed, with no local check.
        model.notifyfunction("RequestSubmitVerifyCode", input2.text);
    }

    void ReturnSubmitVerifyCode(int result) 
    {
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,
            Localization.Localize(result.ToString().Insert(0, "auth code verify result ")));
        // Only result 5 closes the window; other results just show their prompt.
        if (result == 5)
        {
            GTWindowManager.closeWindow(gameObject);
        }
    }
}
