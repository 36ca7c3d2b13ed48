// Stands in for the logic server's VIP vending machine: its offer (the goods on the strip, the
// role's VIP flag and diamonds; no wins yet) and a use, which the roles (VIP 0) are refused.
using System;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The goods on the machine's strip: item and count.
        static readonly int[,] vendorGoods = { { 1305610001, 5 }, { 1305710001, 5 }, { 1305610001, 1 }, { 1305710001, 1 }, { 1305610001, 10 } };

        void OpenVipVendor(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_VIPVendorOpen reply = new GM_VIPVendorOpen();
            lock (stateLock)
            {
                // The roles are VIP 0 (see Vip).
                reply.isVIP = 0;
                reply.coin = (uint)Math.Max(0, role.gold);
                for (int i = 0; i < vendorGoods.GetLength(0); i++)
                    reply.@object.Add(new GM_VIPObject { objectid = vendorGoods[i, 0], count = vendorGoods[i, 1] });
            }
            session.Send(GameMessage.GM_OPEN_VIPVENDOR_RETURN, reply);
        }

        // Result 1: refused, the roles are no VIP (the client tells "vip_machine 3").
        void UseVipVendor(Session session, GTNetPacket packet)
        {
            GM_UseVIPVendor request = Session.Read<GM_UseVIPVendor>(packet);
            GM_VIPVendorResult reply = new GM_VIPVendorResult();
            reply.multiple = request.multiple;
            reply.result = 1;
            session.Send(GameMessage.GM_USE_VIPVENDOR_RETURN, reply);
        }
    }
}
