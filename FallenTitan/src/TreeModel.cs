/*
 * Drives the client side of the wish pond feature: it opens the pond window from a main-UI button,
 * sends pond requests over the logic client, and routes each matching server reply to a handler
 * that deserializes it and passes it to the view. Start registers one reply handler for the eight
 * commands in COMMANDS and binds the main-UI button; logout and OnDestory remove the handler
 * again. Opening the window shows a wait keyed "wishpond_send_ms" and sends the open request. The
 * open reply stores the pond list and discount in TreeManager, updates the view, then clears that
 * wait. After login, each CityUIInited event also sends the open request.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class TreeModel : BaseModel
{
    /// <summary>
    /// Tags this model with Model_Tree through the base constructor.
    /// </summary>
    public TreeModel () : base(Model_Type.Model_Tree)
    {
    }

    /// <summary>
    /// Reply ids only, used for both registering and unregistering. A reply reaches a handler only
    /// if its id is listed here and also has a case in OnRecvMessage.
    /// </summary>
    static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_WISHPOND_OPEN_RETURN,
        (int)GameMessage.GM_WISHPOND_PLANT_RETURN,
        (int)GameMessage.GM_WISHPOND_HARVEST_RETURN,
        (int)GameMessage.GM_WISHPOND_EXTEND_RETURN,
        (int)GameMessage.GM_WISHPOND_SPEEDUP_RETURN,
        (int)GameMessage.GM_WISHPOND_REFRESH_SEED_RETURN,
        (int)GameMessage.GM_WISHPOND_SEED_OPEN_SHOP_RETURN,
        (int)GameMessage.GM_WISHPOND_BUYMAXSEED_RETURN
    };

    void Start()
    {
        // The base startup runs before this model registers its reply handler and button.
        base.Start();
        initNetwork();

        // Binds OpenWishPondWindow to the NPG_YAOQIANSHU main-UI entry.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_YAOQIANSHU, new UIMain.OnUIMainButtonClick(OpenWishPondWindow));
    }

    // 点击主界面图标打开许愿池
    public void OpenWishPondWindow()
    {
        GTScene curScene = GTSceneManager.GetManager().GetCurrentScene();
        // Opens an FTWindowTree at the SubWindow layer under the current scene; ShowWishPondWindow
        // runs as the open callback.
        GTWindowManager.OpenWindow(curScene, "ui/scene_tree/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowTree), new GTWindowManager.OpenWindowCallback(ShowWishPondWindow));
    }

    private void ShowWishPondWindow(GTWindow ui)
    {
        // The wait key must match the one passed to stopWait in ProcessOpenReturn, the only place
        // this wait is cleared.
        Wait.showLoad("wishpond_send_ms");
        RequestOpen();
    }

    public override void OnPlayerLogin()
    {
        // Every CityUIInited event after login resends the open request through
        // MainViewRequestNum; logout removes this subscription.
        ClientEvent.singleton().registerEvent(EventId.CityUIInited, MainViewRequestNum);
    }

    public override void OnPlayerLogout()
    {
        ClientEvent.singleton().unregisterEvent(EventId.CityUIInited, MainViewRequestNum);

        // Once removed, reply handlers come back only through initNetwork.
        UnRegisterMsg();
    }

    public override void initNetwork()
    {
        RegisterMsg();
    }

    /// <summary>
    /// Removes the reply handler and has TreeManager unregister its time function.
    /// </summary>
    void OnDestory()
    {
        UnRegisterMsg();

        TreeManager.GetInstance().UnregistTimeFunc();
    }

    void RegisterMsg()
    {
        // The logic client is looked up on each call; if it is null, no handler is registered and
        // no replies are dispatched.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Passes the same COMMANDS array and delegate used at registration, so the matching
            // entries are removed.
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    // 请求许愿池数据
    public void RequestOpen()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Sends with no body; the reply is handled by ProcessOpenReturn.
            client.SendMessageEmpty((int)GameMessage.GM_WISHPOND_OPEN_REQUEST);
        }
    }

    // 请求种植请求
    public void RequestPlant(GM_WishPondPlant_Request request)
    {
        // Each request method follows this pattern: get the logic client and send only if it
        // exists. With no client, nothing is sent and no reply arrives.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((int)GameMessage.GM_WISHPOND_PLANT_REQUEST, request);
        }
    }

    // 请求收获请求
    public void RequestHarvest(GM_WishPondHarvest_Request request)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((int)GameMessage.GM_WISHPOND_HARVEST_REQUEST, request);
        }
    }

    // 请求开启土地
    public void RequestExtend(GM_WishPondExtend_Request request)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((int)GameMessage.GM_WISHPOND_EXTEND_REQUEST, request);
        }
    }

    // 请求加速
    public void RequestUp(GM_SpeedUp_Request request)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // The speed-up reply comes back to ProcessUpReturn.
            client.SendProtoBuf((int)GameMessage.GM_WISHPOND_SPEEDUP_REQUEST, request);
        }
    }

    // 请求打开种子商店
    public void RequestSeedOpenShop()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // The shop-open reply is decoded as the same type as the seed-refresh reply.
            client.SendMessageEmpty((int)GameMessage.GM_WISHPOND_SEED_OPEN_SHOP_REQUEST);
        }
    }

    // 请求刷新种子商品
    public void RequestSeedRefresh(GM_WishSeedRefresh_Request request)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf((int)GameMessage.GM_WISHPOND_REFRESH_SEED_REQUEST, request);
        }
    }

    // 请求购买最大种子
    public void RequestMaxSeedRefresh()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Sends the buy-max-seed request with no body, not a refresh; the reply reaches
            // ProcessBuyMaxSeedReturn.
            client.SendMessageEmpty((int)GameMessage.GM_WISHPOND_BUYMAXSEED_REQUEST);
        }
    }

    // 回复协议分派
    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // The raw command is cast to GameMessage; any id without a case falls to default and is
        // dropped.
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_WISHPOND_OPEN_RETURN:
                ProcessOpenReturn(packet);
                break;

            case GameMessage.GM_WISHPOND_PLANT_RETURN:
                ProcessPlantReturn(packet);
                break;

            case GameMessage.GM_WISHPOND_HARVEST_RETURN:
                ProcessHarvestReturn(packet);
                break;

            case GameMessage.GM_WISHPOND_EXTEND_RETURN:
                ProcessExtendReturn(packet);
                break;

            case GameMessage.GM_WISHPOND_SPEEDUP_RETURN:
                ProcessUpReturn(packet);
                break;

            case GameMessage.GM_WISHPOND_REFRESH_SEED_RETURN:
                ProcessRefreshSeedReturn(packet);
                break;

            case GameMessage.GM_WISHPOND_SEED_OPEN_SHOP_RETURN:
                ProcessSeedOpenShopReturn(packet);
                break;

            case GameMessage.GM_WISHPOND_BUYMAXSEED_RETURN:
                ProcessBuyMaxSeedReturn(packet);
                break;
            default:
                break;
        }
    }

    void ProcessOpenReturn(GTNetPacket packet)
    {
        // 接受到许愿池开启协议
        GM_WishPond_Return response = FTGameClient.DeserializeProtoBuf<GM_WishPond_Return>(packet);
        if (response != null)
        {
            List<GM_WishPondInfo> lists = response.m_WishPondInfo;
            // The pond list is stored in TreeManager before updateView runs.
            TreeManager.GetInstance().SetTreeList(lists);

            TreeManager.GetInstance().SetWishPondDiscount(response.m_Discount);

            // The string names the view update; each reply handler passes its own name together
            // with the decoded response.
            updateView("UpdateOpenResult", response);

            // Reached only when deserialization returns a response; on null, nothing is stored or
            // shown and this call is skipped.
            Wait.stopWait("wishpond_send_ms");
            return;
        }
    }

    void ProcessPlantReturn(GTNetPacket packet)
    {
        // 接受到许愿池种植协议
        GM_WishPondPlant_Return response = FTGameClient.DeserializeProtoBuf<GM_WishPondPlant_Return>(packet);
        if (response != null)
        {
            // The plant result goes only to the view; TreeManager is not updated here, unlike the
            // open reply.
            updateView("UpdatePlantResult", response);
            return;
        }
    }

    void ProcessHarvestReturn(GTNetPacket packet)
    {
        // 接受到许愿池收获协议
        GM_WishPondHarvest_Return response = FTGameClient.DeserializeProtoBuf<GM_WishPondHarvest_Return>(packet);
        if (response != null)
        {
            // The harvest result is forwarded to the view unchanged.
            updateView("UpdateHarvestResult", response);
            return;
        }
    }

    void ProcessExtendReturn(GTNetPacket packet)
    {
        // 接受到许愿池开启土地协议
        GM_WishPondExtend_Return response = FTGameClient.DeserializeProtoBuf<GM_WishPondExtend_Return>(packet);
        if (response != null)
        {
            // The land-extend result is forwarded to the view unchanged.
            updateView("UpdateExtendResult", response);
            return;
        }
    }

    void ProcessUpReturn(GTNetPacket packet)
    {
        // 接受到许愿池加速协议
        GM_SpeedUp_Return response = FTGameClient.DeserializeProtoBuf<GM_SpeedUp_Return>(packet);
        if (response != null)
        {
            // The speed-up result is forwarded under the "UpdateUpResult" name.
            updateView("UpdateUpResult", response);
            return;
        }
    }

    void ProcessRefreshSeedReturn(GTNetPacket packet)
    {
        // 接受到许愿池刷新种子协议
        GM_WishSeedRefresh_Return response = FTGameClient.DeserializeProtoBuf<GM_WishSeedRefresh_Return>(packet);
        if (response != null)
        {
            // The refresh result is forwarded under its own update name.
            updateView("UpdateRefreshSeedResult", response);
            return;
        }
    }

    void ProcessSeedOpenShopReturn(GTNetPacket packet)
    {
        // Shares GM_WishSeedRefresh_Return with the refresh reply but sends it to a separate
        // update name.
        GM_WishSeedRefresh_Return response = FTGameClient.DeserializeProtoBuf<GM_WishSeedRefresh_Return>(packet);
        if (response != null)
        {
            updateView("UpdateSeedOpenShopResult", response);
            return;
        }
    }

    void ProcessBuyMaxSeedReturn(GTNetPacket packet)
    {
        GM_BuyMaxSeed_Return response = FTGameClient.DeserializeProtoBuf<GM_BuyMaxSeed_Return>(packet);
        if (response != null)
        {
            // The buy-max-seed result is forwarded to the view; nothing is cached in TreeManager.
            updateView("UpdateBuyMaxSeedResult", response);
            return;
        }
    }

    /// <summary>
    /// The event id and data are ignored; the handler only requests fresh pond data.
    /// </summary>
    void MainViewRequestNum(EventId eve, EventBase eveData)
    {
        RequestOpen();
    }
}
