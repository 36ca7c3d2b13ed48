/*
 * Shows the gift packages of one daily activity. Start titles the panel with the activity's name
 * when the model knows it. It then registers this GameObject with the EverydayRewardModel under
 * the name of the ReturnRewardDetail method, shows a loading indicator and asks the model for that
 * activity's detail. ReturnRewardDetail stops the loader and builds one row per package with one
 * icon per item. OnDestroy unregisters, invokes the model's restoreReward delegate if set, and
 * stops the loader.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

//每日活动详细
public class EverydayRewardDetail : MonoBehaviour
{
    /// <summary>
    /// Must be set before Start runs, because Start uses it both for the title lookup and for the
    /// detail request.
    /// </summary>
    public int activeID;

    private EverydayRewardModel erModel;
    private Transform panelTrans;

    void Start()
    {
        // Every later Find in this component is relative to this anchor, including the templates
        // used in ReturnRewardDetail.
        panelTrans = transform.Find("Camera/Panel/Anchor");

        erModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EverydayReward) as EverydayRewardModel;
        if(erModel != null) {
            EverydayReward er = erModel.FindActive(activeID);
            if(er != null)
                FallenTitan.FTFunctionClass.ChangeLabeText(panelTrans, "bk/title", er.ActiveName);
            erModel.RegisterViewObject("ReturnRewardDetail", gameObject);
            // The key "detail" is shared with ReturnRewardDetail and OnDestroy, so the loader is
            // stopped by whichever of the reply or destruction comes first.
            Wait.showLoad("detail");
            erModel.notifyfunction("RequestRewardDetail", activeID);
        }
    }

    void OnDestroy()
    {
        if (erModel != null)
        {
            erModel.UngisterViewObject("ReturnRewardDetail", gameObject );

            // restoreReward is a delegate on the model and may be unset, so it is invoked only
            // when non-null, receiving this GameObject.
            if (erModel.restoreReward != null)
            {
                erModel.restoreReward(this.gameObject);
            }
        }

        Wait.stopWait("detail");

    }
    
    void ReturnRewardDetail(GM_Detail pdata)
    {
        // Stopping the loader before the null checks clears it even when the reply is null or has
        // no packages.
        Wait.stopWait("detail");

        if (pdata == null)
        {
            return;
        }

        List<GM_Simple> sList = pdata.giftbaglist;
        if (sList == null || sList.Count == 0)
        {
            return;
        }

        Transform itemTrans = panelTrans.Find("item");
        Transform reward1Trans = panelTrans.Find("reward");
        Transform offsetTrans = panelTrans.Find("Panel/offset");

        for (int i = 0; i < sList.Count; ++i)
        {
            GM_Simple sp = sList[i];

            // Each package row is a clone of the "item" template placed under "Panel/offset" and
            // shifted down 130 units per index, so the third package (i = 2) sits 260 below the
            // first.
            Transform item = MathOperation.Clone(itemTrans, offsetTrans).transform;
            item.localPosition -= i * 130 * Vector3.up;
            FallenTitan.FTFunctionClass.ChangeLabeText(item, "Label", sp.giftbagname);

            List<GM_DayObject> doList = sp.objlist;
            if (doList == null || doList.Count == 0)
            {
                // A package with no objects still keeps its row and name, just without reward
                // icons.
                continue;
            }

            for (int j = 0; j < doList.Count; ++j)
            {
                // Reward icons are cloned from the "reward" template into the row and shifted
                // right 90 units per index, so the fourth item (j = 3) is 270 to the right of the
                // first.
                Transform reward = MathOperation.Clone(reward1Trans, item).transform;
                reward.localPosition += j * 90 * Vector3.right;

                GM_DayObject doObj = doList[j];

                UITexture rewardTexture = reward.Find("Texture").GetComponent<UITexture>();
                Utility.SetTexture((uint)doObj.objectID, rewardTexture);

                // The count label is written only for quantities above 1; a single item keeps
                // whatever text the template label has.
                if (doObj.objectNum > 1)
                {
                    FallenTitan.FTFunctionClass.ChangeLabeText(reward, "Label", Utility.GetNum(doObj.objectNum));
                }
            }

        }
    }

}
