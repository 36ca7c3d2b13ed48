/*
 * Runs a gift-code window for activity 202. On start it reads that activity from the daily-reward
 * model to fill in the title and icon, then asks for the activity's detail text under a "send"
 * wait. A submitted code goes out through the Active model, and GetGoodsByCdKeyResult turns the
 * reply code into a prompt. Each model calls back into this object by the method name it was
 * registered under. OnDestroy unregisters both names and calls restoreReward so the parent list
 * drops its mask.
 */
using UnityEngine;

using PBMessage;
using FallenTitan;
using ZalveFen;

/// <summary>
/// Gift-code window for activity 202; redemption goes through the Active model.
/// </summary>
public class UI_KeyGift : MonoBehaviour 
{
    EverydayRewardModel model;
    BaseModel activeModel;
    Transform panelTrans;
    UIInput input;

	// Use this for initialization
	void Start () 
    {
        // Set first because every lookup below, and every label the callbacks write, is relative
        // to this anchor.
        panelTrans = transform.Find("Camera/Panel/Anchor");

        activeModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
        if (activeModel != null)
        {
            activeModel.RegisterViewObject("GetGoodsByCdKeyResult", gameObject);
        }

        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EverydayReward) as EverydayRewardModel;
        if (model != null)
        {
            // Matches the key-gift entry (202) in the detail dispatch table of UI_EverydayReward.
            int activeID = 202;
            EverydayReward er = model.FindActive(activeID);
            if (er != null)
            {
                FTFunctionClass.ChangeLabeText(panelTrans, "bk/title", er.ActiveName);
                UITexture tt = panelTrans.Find("reward/Texture").GetComponent<UITexture>();
                if (tt != null)
                {
                    tt.mainTexture = PakFileManager.getInstance().getTextureFromPak(er.IconPath.Insert(0, "icon/"));
                }
            }
            else
            {
                // When the model does not hold the activity, the title keeps its template text and
                // a fixed fallback icon path is loaded.
                UITexture tt = panelTrans.Find("reward/Texture").GetComponent<UITexture>();
                if (tt != null)
                {
                    tt.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/1306530030.png");
                }
            }
            model.RegisterViewObject("ReturnRewardDetail", gameObject);
            // This wait ends in ReturnRewardDetail, or in OnDestroy if the window closes before
            // the reply.
            Wait.showLoad("send");
            model.notifyfunction("RequestRewardDetail", activeID);
        }

        input = panelTrans.Find("bottom/Input").GetComponent<UIInput>();
        if (input != null) 
        {
            input.defaultText = Localization.Localize("please input right key");
        }
        FTFunctionClass.ChangeLabeText(panelTrans, "bottom/Button (submit)/Label", Localization.Localize("everyday reward submit"));
	}

    void OnDestroy()
    {
        if (activeModel != null)
        {
            // Only this callback name is removed, whereas the list window unregisters its whole
            // object in one call.
            activeModel.UngisterViewObject("GetGoodsByCdKeyResult", gameObject);
        }

        if (model != null)
        {
            model.UngisterViewObject("ReturnRewardDetail", gameObject);

            if (model.restoreReward != null)
            {
                // Removes the mask on the daily-rewards window that opened this one.
                model.restoreReward(gameObject);
            }
        }
        // Ends any wait still pending from the detail request or a submit, so the spinner does not
        // outlive the window.
        Wait.stopWait("send");
    }

    void ReturnRewardDetail(GM_Detail pdata)
    {
        Wait.stopWait("send");
        // The wait is already stopped, so a null reply just leaves the detail label unchanged.
        if (pdata == null) { return; }
        FTFunctionClass.ChangeLabeText(panelTrans, "Label", pdata.detail_str);
    }

    void SubmitCDKey(GameObject go) 
    {
        // An empty code shows the input hint as the prompt and sends nothing.
        if (string.IsNullOrEmpty(input.text))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, input.defaultText);
            return;
        }
        Wait.showLoad("send");
        // Reuses the "send" key, so the stopWait in GetGoodsByCdKeyResult ends this wait.
        activeModel.notifyfunction("RequestGetCdKey", input.text);
    }

    void GetGoodsByCdKeyResult(GM_UseCDkeyReturn pdata)
    {
        Wait.stopWait("send");
        string str = null;
        // The raw m_result is kept for the default branch: if 12 matched no case, the prompt would
        // use the key "cdkey error 12".
        CDKEY_ERRCODE errCode = (CDKEY_ERRCODE)pdata.m_result;
        switch (errCode)
        {
            case CDKEY_ERRCODE.CDKEY_SUCCESS_IN_MAIL:
            case CDKEY_ERRCODE.CDKEY_SUCCESS: 
                str = Localization.Localize("everyday reward key submit success");
                // Both success codes close the window; the prompt still shows, since it is not
                // tied to this window.
                GTWindowManager.closeWindow(gameObject);
                break;
            // Unlike success, a full bag keeps the window open with the typed code, so the player
            // can submit again.
            case CDKEY_ERRCODE.CDKEY_NEED_FREEGRID:
                str = Localization.Localize("bag full receive error 1");
                break;
            default: 
                // Other results are mapped to localization keys "cdkey error <code>".
                str = Localization.Localize(pdata.m_result.ToString().Insert(0, "cdkey error ")); 
                break;
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
    }
}
