/*
 * Panel for a single daily-reward activity that is claimed after an external appraise page is
 * opened. On Start it takes its title from the model's cached entry, registers for detail and
 * claim results, and requests the detail with a loading indicator shown. The claim can be
 * requested directly by ClickGeneral. It can also follow ClickAppraise: on the app-store channel a
 * 15-second coroutine claims after the page opens, and elsewhere a web dialog opens and closing it
 * claims only if 15 seconds have passed. A ReceiveResult update closes the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

using UnityEngine;
using PBMessage;

public class UI_Appraise : MonoBehaviour 
{
    /// <summary>
    /// Set once in Start; every lookup and request here uses it.
    /// </summary>
    int activeID;

    EverydayRewardModel erModel;
    Transform panelTrans;

    /// <summary>
    /// Value of realtimeSinceStartup when the appraise link was last opened; CloseWebView compares
    /// against it.
    /// </summary>
    float time;

    void Start()
    {
        activeID = 815;

        panelTrans = transform.Find("Camera/Anchor/Panel");

        FTFunctionClass.ChangeLabeText(panelTrans, "Button1/Label", Localization.Localize("appraise inform2"));
        FTFunctionClass.ChangeLabeText(panelTrans, "Button2/Label", Localization.Localize("appraise inform3"));

        erModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EverydayReward) as EverydayRewardModel;

        if (erModel != null)
        {
            EverydayReward er = erModel.FindActive(activeID);
            if ( er != null )
            {
                FTFunctionClass.ChangeLabeText(panelTrans, "bk/title", er.ActiveName);
            }

            // These keys match this component's ReturnRewardDetail and ReceiveResult methods.
            erModel.RegisterViewObject("ReturnRewardDetail", gameObject);
            erModel.RegisterViewObject("ReceiveResult", gameObject);

            Wait.showLoad("detail");
            erModel.notifyfunction("RequestRewardDetail", activeID);
        }

        ClientEvent.singleton().registerEvent( EventId.EventWebviewClose , CloseWebView );
    }

    /// <summary>
    /// Unregisters from the model, lets restoreReward act on this object, and stops the loading
    /// indicator in case no reply arrived.
    /// </summary>
    void OnDestroy()
    {
        if (erModel != null)
        {
            erModel.UngisterViewObject(gameObject);
            if (erModel.restoreReward != null)
            {
                erModel.restoreReward(gameObject);
            }
        }
        Wait.stopWait("detail");

        ClientEvent.singleton().unregisterEvent( EventId.EventWebviewClose , CloseWebView );
    }

    /// <summary>
    /// Stops the loader first, so every early return still clears it. Only the first gift bag is
    /// displayed.
    /// </summary>
    void ReturnRewardDetail(PBMessage.GM_Detail pdata)
    {
        Wait.stopWait("detail");
        if ( null == pdata )
        {
            return ;
        }

        List<PBMessage.GM_Simple> list = pdata.giftbaglist;
        if ( null == list || list.Count == 0 )
        {
            return ;
        }

        PBMessage.GM_Simple gs = list[0];

        if ( null == gs )
        {
            return ;
        }

        FTFunctionClass.ChangeLabeText(panelTrans, "Label", gs.giftbagname );

        List<PBMessage.GM_DayObject> objlist = gs.objlist;

        if ( null == objlist || objlist.Count == 0 )
        {
            return ;
        }

        Transform allPanel = panelTrans.Find("reward");
        Transform rewardOffset = panelTrans.Find("rewards/offset");
        // Centres a row of items spaced 100 apart by moving the offset left by half the row width.
        // Example: 3 items sit at -100, 0 and 100 relative to the template position.
        rewardOffset.localPosition = (objlist.Count - 1) * 50 * Vector3.left;
        for (int i = 0; i < objlist.Count; i ++)
        {
            Transform reward = MathOperation.Clone(allPanel, rewardOffset).transform;
            reward.localPosition += i * 100 * Vector3.right;
            PBMessage.GM_DayObject dayObject = objlist[i];
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)dayObject.objectID);
            UITexture texture = reward.Find("Texture").GetComponent<UITexture>();
            Utility.SetTexture(obj, texture);
            // A count of 1 leaves the template's label text unchanged.
            if (dayObject.objectNum > 1)
            {
                FTFunctionClass.ChangeLabeText(reward, "Label", Utility.GetNum(dayObject.objectNum));
            }
            if (obj != null)
            {
                // Known objects show their name prefixed with their colour string; unknown ids
                // show the raw id instead.
                FTFunctionClass.ChangeLabeText(reward, "name", obj.m_name.Insert(0, obj.s_color));
            }
            else
            {
                FTFunctionClass.ChangeLabeText(reward, "name", dayObject.objectID.ToString());
            }
        }
    }

    /// <summary>
    /// The model sends this only for success or full-package results, and any such result closes
    /// the window.
    /// </summary>
    void ReceiveResult( EverydayReward er )
    {
        GTWindowManager.closeWindow (gameObject);
    }

    void ClickGeneral(GameObject go)
    {
        if (erModel != null)
        {
            Wait.showLoad("detail");
            erModel.notifyfunction("RequestReceiveReward", activeID);
        }
    }

    /// <summary>
    /// Records the open time on both paths; only the app-store path starts the automatic claim.
    /// </summary>
    void ClickAppraise(GameObject go)
    {
        if (GameApplicationInformation.getInstance().Channel().Equals("appstore"))
        {
            Application.OpenURL(GetAppraiseURL());
            StartCoroutine(CountDown());
        }
        else
        {
            GameApplicationInformation.getInstance().ShowWebDialog(GetAppraiseURL());
        }
        time = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, unlike the realtime check in CloseWebView.
    /// </summary>
    IEnumerator CountDown()
    {
        Helper.Log("Open AppStore CountDown");
        yield return new WaitForSeconds(15);
        Helper.Log("Open AppStore CountDown End");
        Wait.showLoad("detail");
        erModel.notifyfunction("RequestReceiveReward", activeID);
    }

    /// <summary>
    /// Builds the query from fixed values plus the platform and channel, then prefixes the base URL
    /// from UrlKeeper.
    /// </summary>
    string GetAppraiseURL()
    {
        string platform = GameApplicationInformation.getRunTimePlatform().ToString();
        string channels = GameApplicationInformation.getInstance().Channel();
        string url = "appid={0}&platform={1}&channel={2}&language={3}&servernum={4}";
        url = string.Format(url, new object[]{"5",  platform, channels, "1", "0"});
        url = url.Insert(0, UrlKeeper.singleton().wuXingURL);
        return url;
    }

    /// <summary>
    /// A close within 15 seconds of opening the link is ignored, so the claim needs the dialog to
    /// stay open at least that long.
    /// </summary>
    void CloseWebView( EventId eve , EventBase eveData )
    {
        if ( Time.realtimeSinceStartup - time < 15 )
        {
            return ;
        }
        if ( null != erModel )
        {
            Wait.showLoad("detail");
            erModel.notifyfunction("RequestReceiveReward", activeID);
        }
    }
}
