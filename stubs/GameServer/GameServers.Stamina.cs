// Stands in for the logic server's stamina purchase: the role's buys of the day, the price of the
// next one and the stamina it gives; a buy takes the price from the role's diamonds and adds the
// stamina, up to the VIP level's buys (game.sql's type_vipaccess property 4; the roles are VIP 0).
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int staminaPerBuy = 60;
        const int staminaPrice = 20;

        // The stamina buys of each role (by its id).
        readonly Dictionary<int, int> staminaBuys = new Dictionary<int, int>();

        GM_BuyTiredResult StaminaBuyData(Role role)
        {
            GM_BuyTiredResult reply = new GM_BuyTiredResult();
            int bought;
            staminaBuys.TryGetValue(role.id, out bought);
            reply.hasbuy_times = bought;
            reply.nextneedgold = staminaPrice;
            reply.tiredvalue = staminaPerBuy;
            return reply;
        }

        void StaminaBuyInfo(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role != null)
                lock (stateLock)
                    session.Send(GameMessage.GM_TIRED_VALUE_BUY_DATA_RETURN, StaminaBuyData(role));
        }

        // Result 0: the price left the diamonds and the stamina was added, both told to the client
        // first; 1: too few diamonds; 2: no buys left today.
        void BuyStamina(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            int buys = 0;
            ReadGameData("SELECT propertyvalue FROM type_vipaccess WHERE viplevel = 0 AND propertytype = 4",
                reader => buys = reader.GetInt32(0));
            GM_BuyTiredResult reply;
            lock (stateLock)
            {
                reply = StaminaBuyData(role);
                if (reply.hasbuy_times >= buys)
                    reply.m_result = 2;
                else if (role.gold < staminaPrice)
                    reply.m_result = 1;
                else
                {
                    role.gold -= staminaPrice;
                    role.tiredValue += staminaPerBuy;
                    staminaBuys[role.id] = ++reply.hasbuy_times;
                }
            }
            if (reply.m_result == 0)
            {
                SendStamina(session, role.tiredValue);
                SendChange(session, PropertyGold, role.gold);
            }
            session.Send(GameMessage.GM_RETURN_BUY_TIREDVALUE, reply);
        }

        // Tells the client a role's new stamina (property 9 of the int change notify).
        static void SendStamina(Session session, int value)
        {
            GM_Commonint32ChangeNotify stamina = new GM_Commonint32ChangeNotify();
            stamina.property = 9;
            stamina.value = value;
            session.Send(GameMessage.GM_NOTIFY_CHANGE_int32, stamina);
        }
    }
}
