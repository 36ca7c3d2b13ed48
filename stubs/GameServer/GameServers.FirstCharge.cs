// Stands in for the logic server's first-charge offer: the weapon and the goods a role's first
// recharge earns, with their states. A role has charged once one of its payment orders is paid;
// none ever is (see Recharge), so the offer waits for a charge and nothing can be claimed.
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The weapon of the offer (the Oak Wand) and its goods: item and count.
        const int firstChargeWeapon = 1100000003;
        static readonly int[,] firstChargeGoods = { { 1305610001, 10 }, { 1307130003, 2 } };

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
