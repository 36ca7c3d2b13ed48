// Stands in for the logic server's first-charge offer: the weapon and the goods a role's first
// recharge earns, with their states. A role has charged once one of its payment orders is paid;
// none ever is (see Recharge), so the offer waits for a charge and nothing can be claimed. Also the
// gift activities the client asks for at login, and which of them hold a gift for the role.
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The weapon of the offer (the Oak Wand) and its goods: item and count.
        const int firstChargeWeapon = 1100000003;
        static readonly int[,] firstChargeGoods = { { 1305610001, 10 }, { 1307130003, 2 } };

        // The activity ids (the client's ActivityEnum) of the first charge and the online gift, and
        // the class of gift activities that holds the charge offers.
        const int firstChargeActivity = 101, onlineGiftActivity = 301, chargeActivityClass = 1;

        // The gift activities of the class the client asks for: the charge class holds the first
        // charge, its gift waiting once the role has charged, which no role has (no order is paid);
        // the server runs no gift activities of the other classes.
        void GiftActivities(Session session, GTNetPacket packet)
        {
            GM_OtherActivityClass request = Session.Read<GM_OtherActivityClass>(packet);
            GM_OtherActivityPack reply = new GM_OtherActivityPack();
            reply.roleid = session.roleId;
            reply.activityclass = request.activityclass;
            if (request.activityclass == chargeActivityClass)
                reply.activitys.Add(new GM_OtherActivity { activityid = firstChargeActivity, name = "First Charge", hasgift = false });
            session.Send(GameMessage.SM_GB_ACTIVITYS_DATA_TO_CLIENT, reply);
        }

        // The activities with a gift waiting for the role, whose buttons the client marks: the
        // online gift once its time is served (see Online); the first charge's never (no charge).
        void ActivitiesWithGifts(Session session, GTNetPacket packet)
        {
            GM_ActivityList reply = new GM_ActivityList();
            if (OnlineSecondsLeft(session.roleId) == 0)
                reply.activityid.Add(onlineGiftActivity);
            reply.count = (uint)reply.activityid.Count;
            session.Send(GameMessage.GM_GET_OTHER_ACTIVITY_HAS_GIFTBAG_RETURN, reply);
        }

        // weapon_state 0: not yet claimable (no charge).
        void FirstChargeWeapon(Session session, GTNetPacket packet)
        {
            GM_FristChargeData reply = new GM_FristChargeData();
            reply.weapon_objectid = firstChargeWeapon;
            reply.weapon_state = 0;
            session.Send(GameMessage.GM_FIRST_CHARGE_DATA_RETURN, reply);
        }

        // firstchargedata 0: the goods wait for a first charge (1 would be claimable, 2 claimed);
        // no single or total charge offers run.
        void ChargeInfo(Session session, GTNetPacket packet)
        {
            GM_ChargeInfo reply = new GM_ChargeInfo();
            reply.firstchargedata = 0;
            reply.firsttxt1 = "Any time";
            reply.firsttxt2 = "Recharge once to earn these goods.";
            GM_RewardInfo goods = new GM_RewardInfo();
            goods.chargecount = 1;
            goods.giftbag_objid = 1;
            for (int i = 0; i < firstChargeGoods.GetLength(0); i++)
                goods.objs.Add(new GM_RewardObj { objid = firstChargeGoods[i, 0], count = firstChargeGoods[i, 1] });
            reply.firstcharge.Add(goods);
            session.Send(GameMessage.GM_RETURN_CHARGE_INFO, reply);
        }
    }
}
