// Stands in for the logic server's recharge: the purchase packs it offers and the payment orders it
// creates for them. No payment service stands behind it: an order stays unpaid and grants nothing.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The packs: product id, price, diamonds, name.
        static readonly object[][] rechargePacks =
        {
            new object[] { 1, 6, 60, "60 Diamonds" },
            new object[] { 2, 30, 300, "300 Diamonds" },
        };

        // The orders created, by order id; none is ever paid.
        readonly Dictionary<string, GM_CreatePayment> paymentOrders = new Dictionary<string, GM_CreatePayment>();

        void RechargePacks(Session session, GTNetPacket packet)
        {
            GM_ProductList reply = new GM_ProductList();
            foreach (object[] pack in rechargePacks)
            {
                GM_Product product = new GM_Product();
                product.productid = (int)pack[0];
                product.money = (int)pack[1];
                product.name = (string)pack[3];
                product.desc = pack[2] + " diamonds to your role";
                product.moneystr = pack[1].ToString();
                product.icon = "14";
                product.canclick = true;
                reply.list.Add(product);
            }
            reply.count = reply.list.Count;
            session.Send(GameMessage.GM_GET_CHAREG_DATA_RETURN, reply);
        }

        // An order for one of the packs is kept under its id, unpaid, and handed back with the
        // server's session for the payment; an order for any other product gets no answer.
        void CreatePayment(Session session, GTNetPacket packet)
        {
            GM_CreatePayment order = Session.Read<GM_CreatePayment>(packet);
            if (Array.Find(rechargePacks, pack => (int)pack[0] == order.productid) == null || string.IsNullOrEmpty(order.orderid))
                return;
            order.roleid = session.roleId;
            order.session = Guid.NewGuid().ToString("N");
            lock (stateLock)
                paymentOrders[order.orderid] = order;
            session.Send(GameMessage.GM_CREATE_PAYMENT_RETURN, order);
        }
    }
}
