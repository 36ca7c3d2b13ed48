/*
 * Drives a Unity seed-shop panel for the tree feature. Start registers the GameObject with the
 * tree model under three names that match this class's three Update handlers, stores the guide
 * state on the shared TreeManager, and reads a VIP threshold from the local game.db to decide
 * whether to show the "btn_200" button. Click handlers play a sound and send requests through the
 * model's notifyfunction. The Update handlers redraw the shop from a seed-refresh state through
 * ProcessWishSeedShop, play success or fail effects, and refresh the currency display.
 * Registration in Start is paired with unregistration in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_TreeShop : MonoBehaviour
{
    BaseModel m_model;
    TreeManager m_manager;
    TreeLocalManager m_localManager;
    /// <summary>
    /// Holds the cloned success or fail effect objects; after each handler call it holds exactly
    /// one.
    /// </summary>
    List<GameObject> m_txList;

    /// <summary>
    /// Stays 0 when the query returns no row, and then every VIP level passes the check in Start.
    /// </summary>
    int bestSeedVipLevel;

    void Start()
    {
        m_model = (ModelManager.GetModelManager()).GetModelByName(Model_Type.Model_Tree);
        // Returning here leaves the panel unregistered, so no model updates are routed to it.
        if (m_model == null)
        {
            Helper.LogError("UI_TreeShop.cs m_model is null....");
            return;
        }
        RegisterViewObject();

        m_manager = TreeManager.GetInstance();
        m_localManager = TreeLocalManager.GetInstance();

        m_txList = new List<GameObject>();

        // The flag lives on the shared TreeManager so that OnClick_goldBuy can later end the
        // guide.
        m_manager.m_now_guide = Guide_Model.GetHasGuide(NewGuidelines.NG_Tree);
        if(m_manager.m_now_guide)
        {
            m_manager.SetGuideShow(true, transform, "SystemGuide_2");
        }
        ReadVipAccess();

        // new vip add
        uint viptype = PlayerVipMessage.getInterface().GetVipLevel();
        // The uint and int operands are both promoted to long, so the comparison works even if the
        // table value is negative.
        if(viptype >= bestSeedVipLevel)
        {
            Transform other = transform.Find("gold/btn_200");
            if(other != null)
            {
                other.gameObject.SetActive(true);
            }
        }
    }

    void ReadVipAccess()
    {
        LocalConifg.getInstance().open("game.db");

        // Finds the smallest VIP level with a type 28 entry whose value is 1.
        string sql = "select min(viplevel) as viplevel from type_vipaccess where propertytype = 28 and propertyvalue == 1";
        localItem item = null;
        LocalConifg.getInstance().getLocalItem(sql, out item);
        if( null != item )
        {
            if( item.read() )
            {
                this.bestSeedVipLevel = item.getByColumnName("viplevel", 0);
            }
            // The item is closed whether or not a row was read.
            item.close();
        }
    }

    void OnDestroy()
    {
        UngisterViewObject();
    }

    void RegisterViewObject()
    {
        m_model.RegisterViewObject("UpdateSeedOpenShopResult", this.gameObject);
        m_model.RegisterViewObject("UpdateRefreshSeedResult", this.gameObject);
        m_model.RegisterViewObject("UpdateBuyMaxSeedResult", this.gameObject);
    }

    void UngisterViewObject()
    {
        m_model.UngisterViewObject("UpdateSeedOpenShopResult", this.gameObject);
        m_model.UngisterViewObject("UpdateRefreshSeedResult", this.gameObject);
        m_model.UngisterViewObject("UpdateBuyMaxSeedResult", this.gameObject);
    }

    void UpdateSeedOpenShopResult(PBMessage.GM_WishSeedRefresh_Return msg)
    {
        // With no state there is nothing to draw, and the "gold" panel stays hidden.
        if (msg.m_WishSeedRefreshState == null || msg.m_WishSeedRefreshState.Count == 0) {
            return;
        }
        // Only the first state in the list is used.
        PBMessage.GM_WishSeedRefreshState state = msg.m_WishSeedRefreshState[0];
        ProcessWishSeedShop(state);
        Transform trans = transform.Find("gold");
        trans.gameObject.SetActive(true);
    }

    void UpdateRefreshSeedResult(PBMessage.GM_WishSeedRefresh_Return msg)
    {
        int result = msg.m_result;
        // Result 1 means success and 5 plays the fail effect. Any other code is shown as a
        // localized prompt whose key ends with the code, e.g. "WishPond_result_refresh 3".
        if (result == 1) {
            // 刷新成功
            if (msg.m_WishSeedRefreshState != null && msg.m_WishSeedRefreshState.Count != 0) {
                PBMessage.GM_WishSeedRefreshState state = msg.m_WishSeedRefreshState[0];
                ProcessWishSeedShop(state);
            }
            SuccessTXHandler();
        } else if (result == 5) {
            FailTXHandler();
        } else {
            string stringMsg = Localization.Localize("WishPond_result_refresh "+result);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, stringMsg);
        }
        // The currency display is refreshed on every branch.
        ProcessMoney();
    }

    void UpdateBuyMaxSeedResult(PBMessage.GM_BuyMaxSeed_Return msg)
    {
        int result = msg.result;
        if (result == 1) {
            // This reply carries a single state rather than a list.
            ProcessWishSeedShop(msg.m_WishSeedRefreshState);
        } else {
            string stringMsg = Localization.Localize("WishPond_result_highest "+result);
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, stringMsg);
        }
        ProcessMoney();
    }

    void ProcessWishSeedShop(PBMessage.GM_WishSeedRefreshState msg)
    {
        int seedId = msg.m_RefreshPos;

        UILabel seedName = transform.Find("gold/refresh/left/1/2").GetComponent<UILabel>();
        UILabel priceLabel = transform.Find("gold/refresh/left/2/2/1num").GetComponent<UILabel>();
        UILabel harvestLabel = transform.Find("gold/refresh/left/3/2/1num").GetComponent<UILabel>();

        UILabel costLabel = transform.Find ("gold/refresh/right/consume/num").GetComponent<UILabel>();
        UILabel costLabel2 = transform.Find ("gold/btn_200/text").GetComponent<UILabel>();

        // The seed id also selects the rarity color. Ids 1 to 5 get a color tag, and any other id
        // gets no prefix.
        seedName.text = GetColor(seedId) + Localization.Localize("WishPond_SeedName "+seedId);

        int costNum = m_localManager.GetSeedPrice(seedId);
        float disc = m_manager.GetSeedCostDiscount();
        int costNumShow = m_manager.ActiveDiscountResult(costNum, disc);
        priceLabel.text = costNumShow.ToString();

        int resNum = m_localManager.GetSeedReap(seedId);
        float discHarvest = m_manager.GetHarvestDiscount();
        int resNumShow = m_manager.ActiveDiscountResult(resNum, discHarvest);
        // A discount of exactly 1.0f means no bonus. Otherwise the label shows the base plus a
        // green bonus: if ActiveDiscountResult turns 100 into 120, the text is "100[00FF00]+20".
        if (discHarvest == 1.0f) {
            harvestLabel.text = resNumShow.ToString();
        } else {
            harvestLabel.text = resNum + GetColor("green") + "+" + (resNumShow - resNum);
        }

        Transform harvestExpandGold = harvestLabel.transform.parent.Find("2gold");
        if (harvestExpandGold != null) {
            Vector3 pos = harvestExpandGold.localPosition;
            // Places the gold icon 5 units to the right of the label's computed width, so it
            // follows the text length.
            pos.x = Utility.ComputeLabelSize(harvestLabel).x + 5;
            harvestExpandGold.localPosition = pos;
        }

        int costRefresh = m_localManager.GetGoldSeedRefreshByLevel(seedId).m_refreshdiamond;
        float discRefresh = m_manager.GetRefreshDiscount();
        int costRefreshShow = m_manager.ActiveDiscountResult(costRefresh, discRefresh);
        if (discRefresh == 1.0f) {
            costLabel.text = costRefreshShow.ToString();
        } else {
            costLabel.text = GetColor("green") + costRefreshShow;
        }

        // The button price uses a fixed base of 150 with the same refresh discount as the main
        // refresh cost.
        int costRefresh2 = 150;
        float discRefresh2 = m_manager.GetRefreshDiscount();
        int costRefresh2Show = m_manager.ActiveDiscountResult(costRefresh2, discRefresh2);
        if (discRefresh == 1.0f) {
            costLabel2.text = costRefresh2Show.ToString();
        } else {
            costLabel2.text = GetColor("green") + costRefresh2Show;
        }

        Transform refresh = transform.Find("gold/refresh/right/btn_refresh");
        Transform refreshBlack = transform.Find("gold/refresh/right/btn_refresh_black");
        // At seed 5, the last of the five logo slots, the normal refresh button is swapped for the
        // "btn_refresh_black" one.
        if (seedId == 5) {
            refresh.gameObject.SetActive(false);
            refreshBlack.gameObject.SetActive(true);
        } else {
            refresh.gameObject.SetActive(true);
            refreshBlack.gameObject.SetActive(false);
        }

        // Only the slot whose index equals seedId shows its marker. An id outside 1 to 5 leaves
        // every marker hidden.
        for (int i = 1; i <= 5; i++) {
            Transform opt = transform.Find("gold/content/logo/"+i+"/opt");
            if (i == seedId) {
                opt.gameObject.SetActive(true);
            } else {
                opt.gameObject.SetActive(false);
            }
        }
    }

    void ProcessMoney()
    {
        // Expects a sibling named "CurrencyShow" with a PlayerMoney component under this panel's
        // parent.
        PlayerMoney playerMoney = transform.parent.Find("CurrencyShow").GetComponent<PlayerMoney>();
        playerMoney.RoleBaseInfoChange(FallenTitan.FTPlayerLocal.roleInfo);
    }

    void OnClick_hideWindow(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        transform.gameObject.SetActive(false);
    }

    void OnClick_refresh(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        RequestRefresh();
    }

    void OnClick_refreshFull(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        string msg = Localization.Localize("WishPond_tip 4");
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, msg);
    }

    void OnClick_goldBuy(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        // The window is hidden before the plant request, which is sent for the current land with
        // seed type 0.
        transform.gameObject.SetActive(false);
        RequestPlant(m_manager.m_curLandId, 0);

        // Clicking buy during the guide ends it and clears the guide highlight on this panel.
        if(m_manager.m_now_guide)
        {
            m_manager.m_now_guide = false;
            m_manager.SetGuideShow(false, transform, "SystemGuide_2");
            m_manager.EndGuide();
        }
    }

    void OnClick_maxSeed()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        RequestMaxSeed();
    }

    void RequestRefresh()
    {
        PBMessage.GM_WishSeedRefresh_Request req = new PBMessage.GM_WishSeedRefresh_Request();
        // Type 0 is sent for every refresh from this panel.
        req.m_WishSeedType = 0;
        m_model.notifyfunction("RequestSeedRefresh", req);
    }

    void RequestPlant(int landId, int seedId)
    {
        PBMessage.GM_WishPondPlant_Request req = new PBMessage.GM_WishPondPlant_Request();
        req.m_WishPondId = landId;
        req.m_WishSeedType = seedId;
        m_model.notifyfunction("RequestPlant", req);
    }

    void RequestMaxSeed()
    {
        // The max-seed request carries no payload.
        m_model.notifyfunction("RequestMaxSeedRefresh", null);
    }

    void FailTXHandler()
    {
        // The "fail" child serves as an inactive template, and only its clones are shown.
        Transform parent = transform.Find("gold/fail");
        parent.gameObject.SetActive(false);

        // Earlier clones of either effect are destroyed first, so a new effect never overlaps an
        // old one.
        for (int i = 0; i != m_txList.Count; i++) {
            DestroyImmediate(m_txList[i]);
        }
        m_txList.Clear();

        // The list was just cleared, so Count is 0 and every clone is named "fail_0".
        GameObject go = MathOperation.Clone(parent, "fail_"+m_txList.Count);
        go.SetActive(true);

        m_txList.Add(go);
    }

    void SuccessTXHandler()
    {
        // Same pattern as FailTXHandler, using the "success" template; each clone is named
        // "success_0".
        Transform parent = transform.Find("gold/success");
        parent.gameObject.SetActive(false);

        for (int i = 0; i != m_txList.Count; i++) {
            DestroyImmediate(m_txList[i]);
        }
        m_txList.Clear();

        GameObject go = MathOperation.Clone(parent, "success_"+m_txList.Count);
        go.SetActive(true);

        m_txList.Add(go);
    }

    /// <summary>
    /// Maps seed levels 1 to 5 to bracketed hex color tags that are placed before UILabel text.
    /// </summary>
    string GetColor(int level)
    {
        switch (level) {
        case 1:
            return "[FFFFFF]";
        case 2:
            return "[14A0A4]";
        case 3:
            return "[A11DEA]";
        case 4:
            return "[D74F97]";
        case 5:
            return "[FF5A01]";
        default:
            return string.Empty;
        }
    }

    /// <summary>
    /// Only "green" is known; any other name yields an empty prefix, which leaves the text color
    /// unchanged.
    /// </summary>
    string GetColor(string color)
    {
        switch (color) {
        case "green":
            return "[00FF00]";
        default:
            return string.Empty;
        }
    }
}
