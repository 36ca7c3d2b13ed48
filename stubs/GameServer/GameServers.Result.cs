// Stands in for a copy's battle server at the end of a copy won: its result (time, stars, exp and
// the gold picked up), and the cards the role turns for a reward.
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The stars of a copy: won; won within this many seconds; won having lost less than this
        // share of the role's health (in percent), as type_copy_star tells them.
        const int starSeconds = 120;
        const int starLostPercent = 30;
        // The cards dealt after a copy, and the turns a role has for free.
        const int cards = 4;

        class Deal
        {
            public int copy;
            public List<GM_CardInfo> cards = new List<GM_CardInfo>();
            public bool turned;
        }

        // The cards dealt to each role after the copy it won, by role id.
        readonly Dictionary<int, Deal> deals = new Dictionary<int, Deal>();

        // The role's result of the copy it won: its time, the exp its kills gave (added to the
        // role), the gold it picked up and its stars, each "0" not met, "1" met before, "2" met
        // for the first time; the copy keeps the role's best stars.
        void FinishCopy(Session session, GTNetPacket packet)
        {
            Battle battle = SessionBattle(session);
            Role role = SessionRole(session);
            if (battle == null || role == null || battle.won == null)
                return;
            GM_PostResult result = new GM_PostResult();
            GM_StarState stars = new GM_StarState();
            int had;
            lock (stateLock)
            {
                had = CopyStars(role, battle.copy);
                bool[] met = { true, battle.won.Value.TotalSeconds <= starSeconds, battle.lost * 100 < battle.role.maxHp * starLostPercent };
                int count = 0;
                foreach (bool one in met)
                {
                    count += one ? 1 : 0;
                    stars.m_State += !one ? "0" : count > had ? "2" : "1";
                }
                result.timerank = (uint)battle.won.Value.TotalSeconds;
                result.expgot = (uint)battle.exp;
                result.totalrank = (uint)count;
                stars.m_fbtypeid = (uint)battle.copy;
                stars.m_level = (uint)battle.difficulty + 1;
                deals[role.id] = new Deal { copy = battle.copy };
            }
            ClearCopy(role.name, battle.copy, Math.Max(had, (int)result.totalrank));
            GainExp(session, role, battle.exp);
            session.Send(GameMessage.GM_NOTIFY_RESULT, result);
            // No extra exp (VIP, cards, activities) for a role that has none of them.
            session.Send(GameMessage.GM_NOTIFY_EXTEND_RESULT, new GM_PostExtendResult());
            session.Send(GameMessage.GM_RETURN_STAR_STATE, stars);
            // The chapter's stars have changed: the chapter info again.
            FBSectionInfo(session, packet);
        }

        // The cards dealt: the copy's loot (type_copyloot, in its order), one under each card.
        void DealCards(Session session, GTNetPacket packet)
        {
            Deal deal;
            lock (stateLock)
                if (!deals.TryGetValue(session.roleId, out deal))
                    return;
            if (deal.cards.Count == 0)
                ReadGameData("SELECT objectid FROM type_copyloot WHERE copyid = $copy ORDER BY position LIMIT " + cards, reader =>
                {
                    GM_CardInfo card = new GM_CardInfo();
                    card.cardNumber = deal.cards.Count + 1;
                    card.typeid = reader.GetInt32(0);
                    card.num = 1;
                    deal.cards.Add(card);
                }, new SqliteParameter("$copy", deal.copy));
            foreach (GM_CardInfo card in deal.cards)
                session.Send(GameMessage.GM_INTOFLOP_RETURN, new GM_CardInfo { cardNumber = card.cardNumber, typeid = card.typeid, num = card.num });
        }

        // The role turns a card (its number from 1) and gets the loot the deal put under it, in its
        // bag; the reply names the other cards, then the one turned. A role turns one card for
        // free: a second turn is refused (result 1).
        void TurnCard(Session session, GTNetPacket packet)
        {
            GM_FlopRequest request = Session.Read<GM_FlopRequest>(packet);
            Role role = SessionRole(session);
            GM_FlopReTurn reply = new GM_FlopReTurn();
            reply.flopNumber = request.flopNumber;
            GMObject added = null;
            lock (stateLock)
            {
                Deal deal;
                if (role == null || !deals.TryGetValue(role.id, out deal) || deal.turned || request.flopNumber < 1 || request.flopNumber > deal.cards.Count)
                    reply.result = 1;
                else
                {
                    deal.turned = true;
                    GM_CardInfo turned = deal.cards[request.flopNumber - 1];
                    foreach (GM_CardInfo card in deal.cards)
                        if (card != turned)
                            reply.cardInfo.Add(new GM_CardInfo { cardNumber = card.cardNumber, typeid = card.typeid, num = card.num });
                    reply.cardInfo.Add(new GM_CardInfo { cardNumber = turned.cardNumber, typeid = turned.typeid, num = turned.num });
                    string name;
                    int price, kind;
                    if (ObjectRow(turned.typeid, out name, out price, out kind))
                        added = BagObject(AddItem(role, turned.typeid, kind, turned.num));
                }
            }
            if (added != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            session.Send(GameMessage.GM_FLOP_RETURN, reply);
        }
    }
}
