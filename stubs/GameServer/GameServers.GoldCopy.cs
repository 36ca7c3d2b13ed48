// Stands in for the logic server's gold-pig trial: the way into its copy, the silver its boxes give,
// and its VIP treasure box, which takes no hit from a role without VIP.
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The trial's copy, its VIP box (a box of type_role_show's CT_NoobstacleMonster) and the
        // silver (a consumable) each box broken gives.
        const int goldCopy = 1901;
        const int vipBox = 1200002;
        const int goldCopySilver = 1308030001;
        const int silverABox = 20;

        void EnterGoldCopy(Session session, GTNetPacket packet)
        {
            GM_BattlePVE_Request request = Session.Read<GM_BattlePVE_Request>(packet);
            session.Send(GameMessage.GM_FBSERVERINFO_RETURN, TakeCopyTry(SessionRole(session), request.PVESceneID == goldCopy ? goldCopy : 0));
        }

        // Every role is of VIP 0 (payments grant nothing), so the VIP box refuses each hit with the
        // notice the client shows.
        bool VipBoxRefused(Session session, Fighter hit)
        {
            if (hit.typeId != vipBox)
                return false;
            // (The client drops a message with no body: the notice names the box.)
            session.Send(GameMessage.GM_NOVIP_ATTACK_VIPBOX_NOTIFY, new GM_Result { m_Result = vipBox });
            return true;
        }

        // The boxes broken: their silver, into the role's bag, which the trial's result counts.
        void GoldCopyWon(Session session, Role role, Battle battle)
        {
            GiveGoods(session, role, goldCopySilver, silverABox * battle.monsters.FindAll(one => one.hp == 0).Count);
        }
    }
}
