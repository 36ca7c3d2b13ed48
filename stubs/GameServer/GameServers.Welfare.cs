// Stands in for the logic server's welfare gifts beside the daily sign-in: the phone, gift-code,
// VIP, arena, level and rating gifts, whose rows open their detail windows, the accumulated sign-in
// days gift, which falls due after seven days of sign-in, and the claiming of the rating gift.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int phoneGiftId = 150, keyGiftId = 202, vipGiftId = 204, arenaGiftId = 403, signDaysGiftId = 803, levelGiftId = 806, rateGiftId = 815;
        const int signDaysDue = 7;

        // The days each role has signed in, by role id (see SignIn), and the gifts claimed (role id,
        // gift id).
        readonly Dictionary<int, int> signInCounts = new Dictionary<int, int>();
        readonly HashSet<(int, int)> welfareClaimed = new HashSet<(int, int)>();

        // The gift bags a detail window lists, by gift: name, then item and count pairs.
        static readonly Dictionary<int, object[][]> welfareBags = new Dictionary<int, object[][]>
        {
            { vipGiftId, new[] { new object[] { "VIP 1 Gift", 1305610001, 20 }, new object[] { "VIP 2 Gift", 1305610001, 40, 1307130003, 5 } } },
            { levelGiftId, new[] { new object[] { "Level 5 Gift", 1305710001, 5 }, new object[] { "Level 10 Gift", 1307130003, 2 } } },
            { rateGiftId, new[] { new object[] { "Thank you for rating the game", 1307130003, 2 } } },
            { signDaysGiftId, new[] { new object[] { "Seven Days", 1307130003, 50 } } },
        };

        static GM_Active WelfareGift(int id, string name, string describe, string reward, int state)
        {
            GM_Active gift = new GM_Active();
            gift.activeID = id;
            gift.activeName = name;
            gift.activeDes = describe;
            gift.activeReward = reward;
            gift.activeState = state;
            gift.icon = id + ".png";
            return gift;
        }

        // The welfare rows after the sign-in; activeState 3 opens the gift's detail window, 1 may be
        // claimed, 0 is not due (the accumulated days gift before its seventh sign-in day, the
        // rating gift once claimed).
        List<GM_Active> WelfareGifts(Session session)
        {
            int days;
            signInCounts.TryGetValue(session.roleId, out days);
            return new List<GM_Active>
            {
                WelfareGift(phoneGiftId, "Phone Gift", "Bind your phone to receive a gift.", "10 Small Healing Potion", 3),
                WelfareGift(keyGiftId, "Gift Code", "Redeem a gift code.", "A gift for each code", 3),
                WelfareGift(vipGiftId, "VIP Gifts", "A gift for each VIP level.", "See the VIP gifts", 3),
                WelfareGift(arenaGiftId, "Arena Rewards", "Rewards for your arena rank.", "See your arena rewards", 3),
                WelfareGift(signDaysGiftId, "Seven Days", "Sign in on " + signDaysDue + " days (" + days + " so far).", "50 Reinforce Stone", days < signDaysDue || welfareClaimed.Contains((session.roleId, signDaysGiftId)) ? 0 : 1),
                WelfareGift(levelGiftId, "Level Gifts", "Gifts as your level grows.", "See the level gifts", 3),
                WelfareGift(rateGiftId, "Rate the Game", "Tell us what you think.", "2 Reinforce Stone", welfareClaimed.Contains((session.roleId, rateGiftId)) ? 0 : 3),
            };
        }

        // The gift bags of the gift asked for (none for a gift without a list) and the gift code's note.
        void DayRewardDetail(Session session, GTNetPacket packet)
        {
            GM_Active request = Session.Read<GM_Active>(packet);
            GM_Detail reply = new GM_Detail();
            reply.activeID = request.activeID;
            if (request.activeID == keyGiftId)
                reply.detail_str = "Type a gift code to receive its gift; each code pays once.";
            object[][] bags;
            if (welfareBags.TryGetValue(request.activeID, out bags))
                foreach (object[] bag in bags)
                {
                    GM_Simple simple = new GM_Simple();
                    simple.giftbagname = (string)bag[0];
                    for (int i = 1; i + 1 < bag.Length; i += 2)
                        simple.objlist.Add(new GM_DayObject { objectID = (int)bag[i], objectNum = (int)bag[i + 1] });
                    reply.giftbaglist.Add(simple);
                }
            session.Send(GameMessage.GM_DAYREWARD_DETAIL_RETURN, reply);
        }

        // The arena reward: no arena ranks are kept, so no rewards were received and none are logged.
        void ArenaRewardDetail(Session session, GTNetPacket packet)
        {
            GM_JJDetail reply = new GM_JJDetail();
            reply.activeID = Session.Read<GM_Active>(packet).activeID;
            reply.hadnew = 1;
            reply.hadAchieve = 0;
            session.Send(GameMessage.GM_DAYREWARD_JJDETAIL_RETURN, reply);
        }

        // Claims of the gifts other than the sign-in (RewardResult in m_result): the rating gift and
        // the seven days gift pay their bag into the role's bags once (3 after that); the seven days
        // gift is not due before seven sign-in days (2); the others are not claimed (1).
        void ClaimWelfareGift(Session session, Role role, GM_Active request)
        {
            GM_AchieveResult reply = new GM_AchieveResult();
            List<GMObject> added = new List<GMObject>();
            int due = 0;
            lock (stateLock)
            {
                due = DayRewardsDue(session);
                int days;
                signInCounts.TryGetValue(session.roleId, out days);
                if (role == null || (request.activeID != rateGiftId && request.activeID != signDaysGiftId))
                    reply.m_result = 1;
                else if (request.activeID == signDaysGiftId && days < signDaysDue)
                    reply.m_result = 2;
                else if (!welfareClaimed.Add((role.id, request.activeID)))
                    reply.m_result = 3;
                else
                {
                    object[] bag = welfareBags[request.activeID][0];
                    for (int i = 1; i + 1 < bag.Length; i += 2)
                    {
                        added.Add(GiveGoods(role, (int)bag[i], (int)bag[i + 1]));
                        reply.achieveObject.Add(new GM_DayObject { objectID = (int)bag[i], objectNum = (int)bag[i + 1] });
                    }
                    reply.m_describe = "Your gift is in your bags.";
                }
                due = DayRewardsDue(session) - due;
            }
            foreach (GMObject obj in added)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_DAYREWARD_ACHIEVE_RETURN, reply);
            SendDayRewardsDue(session, due);
        }

        // The item, into its stack in the bag of its kind, as the client is told of it.
        GMObject GiveGoods(Role role, int typeId, int count)
        {
            string name;
            int price, kind;
            ObjectRow(typeId, out name, out price, out kind);
            return BagObject(AddItem(role, typeId, kind, count));
        }
    }
}
