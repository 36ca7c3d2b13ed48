/*
 * Asks the logic server for the recharge packs, keeps the pack the player picked, and turns the
 * server's replies into platform actions. Handlers for the four reply commands go on at login and
 * off at logout through the same array. A pack-list reply becomes a dictionary of RechargeInfo
 * keyed by product id, which goes to RechargeManager before the view is told to redraw. A payment
 * reply opens the platform payment window with the stored pack and the server's order id. The two
 * verify replies pass the server's result to processOneTransaction.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;

/// <summary>
/// The recharge model (Model_Recharge): the purchase packs the logic server offers, the payment
/// order it creates for a chosen pack, and the platform's payment of that order. The platform
/// answers whether it took the payment; the diamonds themselves only ever come from the server.
/// </summary>
public class NewRecharge_Model : BaseModel
{
    /// <summary>
    /// The same array goes to register and unregister, so a command added here is covered by both.
    /// </summary>
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_GET_CHAREG_DATA_RETURN,
        (int)GameMessage.GM_CREATE_PAYMENT_RETURN,
        (int)GameMessage.GM_GOOGLEPLAY_VERIFY_ORDER_RETURN,
        (int)GameMessage.GM_APPSTORE_VERIFY_ORDER_RETURN,
    };

    // The pack of the order being paid, as the recharge window sets it.
    private int m_ProductID;
    private string m_ProductName;
    private int m_Diamond;
    private int m_Count;

    public NewRecharge_Model()
        : base(Model_Type.Model_Recharge)
    {
    }

    /// <summary>
    /// Opens the recharge window through the shop model, which checks that recharge is offered.
    /// </summary>
    public static void OpenRechargeWindow()
    {
        ShopModle shop = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop) as ShopModle;
        if (shop != null)
        {
            shop.OpenChargeView();
        }
    }

    public override void OnPlayerLogin()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Without a logic client at login nothing is registered, and these replies are not
            // handled by this model.
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    public override void OnPlayerLogout()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void RequestRechargeAllInfo()
    {
        GM_ProductList_Request request = new GM_ProductList_Request();
        request.channel = GameApplicationInformation.getInstance().Channel();
        // The request carries only the channel from the application information.
        FTClientManager.GetManager().SendProtoBuf<GM_ProductList_Request>(GameMessage.GM_GET_CHAREG_DATA_REQUEST, request);
    }

    void RequestPay(GM_CreatePayment payment)
    {
        FTClientManager.GetManager().SendProtoBuf<GM_CreatePayment>(GameMessage.GM_CREATE_PAYMENT_REQUEST, payment);
    }

    void SetProductID(int id)
    {
        m_ProductID = id;
    }

    void SetProductName(string name)
    {
        m_ProductName = name;
    }

    void SetDiamond(float diamond)
    {
        // The cast drops the fraction: 12.9 becomes 12.
        m_Diamond = (int)diamond;
    }

    void SetCount(int count)
    {
        m_Count = count;
    }

    void RequestGoogleVerifyOrder(GM_GooglePlay_Verify_Order order)
    {
        FTClientManager.GetManager().SendProtoBuf<GM_GooglePlay_Verify_Order>(GameMessage.GM_GOOGLEPLAY_VERIFY_ORDER_REQUEST, order);
    }

    /// <summary>
    /// The platform's payment id is the transaction the server verifies.
    /// </summary>
    void RequestSohaVerifyOrder(string paymentid)
    {
        // The message is filled from the local player's role, area and account and from the
        // application's channel, id and runtime platform, with the payment id as the transaction
        // id.
        GM_AppStore_Verify_Order order = new GM_AppStore_Verify_Order();
        order.transaction_id = paymentid;
        order.platform = (int)GameApplicationInformation.getRunTimePlatform();
        order.channel = GameApplicationInformation.getInstance().Channel();
        order.appid = GameApplicationInformation.getInstance().GameID();
        order.roleid = FTPlayerLocal.roleInfo.m_RoleID;
        order.serverid = FTPlayerLocal.areaId;
        order.accountid = FTPlayerLocal.accountId;
        FTClientManager.GetManager().SendProtoBuf<GM_AppStore_Verify_Order>(GameMessage.GM_APPSTORE_VERIFY_ORDER_REQUEST, order);
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Commands not listed here fall through the switch and are ignored.
        switch ((GameMessage)packet.command)
        {
            case GameMessage.GM_GET_CHAREG_DATA_RETURN:
                {
                    GM_ProductList list = FTGameClient.DeserializeProtoBuf<GM_ProductList>(packet);
                    Dictionary<int, RechargeInfo> packs = new Dictionary<int, RechargeInfo>();
                    foreach (GM_Product product in list.list)
                    {
                        RechargeInfo info = new RechargeInfo();
                        info.id = product.productid;
                        info.name = product.name;
                        info.describe = product.desc;
                        info.needcost = product.money;
                        info.iconname = product.icon;
                        // Packs are keyed by product id, so if two share an id the later one wins.
                        packs[product.productid] = info;
                    }
                    // The view is redrawn by method name only after RechargeManager holds the new
                    // packs.
                    RechargeManager.GetInstance().SetRechargeInfo(packs);
                    updateView("ShowAllRechargeItem");
                }
                break;
            case GameMessage.GM_CREATE_PAYMENT_RETURN:
                {
                    // The order is the server's; the platform takes its payment, or says it cannot.
                    GM_CreatePayment order = FTGameClient.DeserializeProtoBuf<GM_CreatePayment>(packet);
                    // Stops the wait indicator kept under the key RegistUser before the payment
                    // window opens.
                    Wait.stopWait("RegistUser");
                    // The pack fields are whatever the setters last stored, so they must be set
                    // before this reply arrives. A false return means the platform could not open
                    // the payment, and the player gets the localized no recharge prompt.
                    if (!GameApplicationInformation.getInstance().openPaymentWindow(m_ProductID, m_ProductName, m_Diamond, m_Count, order.orderid))
                    {
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no recharge"));
                    }
                }
                break;
            case GameMessage.GM_GOOGLEPLAY_VERIFY_ORDER_RETURN:
                {
                    GM_GooglePlay_Verify_Order_Return result = FTGameClient.DeserializeProtoBuf<GM_GooglePlay_Verify_Order_Return>(packet);
                    // Google Play results go on with the Google order id; the App Store case below
                    // passes only the result.
                    GameApplicationInformation.getInstance().processOneTransaction(result.m_result, result.googleorderid);
                }
                break;
            case GameMessage.GM_APPSTORE_VERIFY_ORDER_RETURN:
                {
                    GM_AppStore_Verify_Order_Return result = FTGameClient.DeserializeProtoBuf<GM_AppStore_Verify_Order_Return>(packet);
                    GameApplicationInformation.getInstance().processOneTransaction(result.m_result);
                }
                break;
        }
    }
}
