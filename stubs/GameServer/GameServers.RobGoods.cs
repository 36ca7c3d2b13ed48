// Stands in for the logic server's plunder of pieces: a role's energy (exv), the list of those
// holding a piece, a plunder and the card turned after it, energy bought with diamonds, and an item
// composed from its pieces (type_rob_compose).
using System;
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int chipBag = (int)BagType.enPackageChip;
        const int robExvMax = 10;
        const int robExvCost = 6;
        // One energy comes back every robExvMinutes minutes, up to the most.
        const int robExvMinutes = 5;
        const int robExvBought = 5;
        const int robExvPrice = 20;
        const int robExvBuys = 3;
        const int robListSize = 4;
        // Who fills the list when fewer roles hold the piece.
        static readonly string[] robMiners = { "Goblin Miner", "Goblin Digger", "Goblin Hauler", "Goblin Boss" };
        // The three cards turned after a plunder: item and count (Silver is money).
        static readonly int[][] robCards = { new[] { 1305610001, 2 }, new[] { 1307130003, 1 }, new[] { 1308030001, 100 } };

        class Plunder
        {
            public int exv = robExvMax;
            public DateTime restored = DateTime.UtcNow;
            public int buys;
            public readonly List<GM_RobGoods_PlayerInfo> list = new List<GM_RobGoods_PlayerInfo>();
            public bool cardsDealt;
        }

        readonly Dictionary<int, Plunder> plunders = new Dictionary<int, Plunder>();

        // The role's plunder state, its energy brought up to date.
        Plunder PlunderOf(int roleId)
        {
            Plunder plunder;
            if (!plunders.TryGetValue(roleId, out plunder))
                plunders[roleId] = plunder = new Plunder();
            int back = (int)((DateTime.UtcNow - plunder.restored).TotalMinutes / robExvMinutes);
            if (back > 0)
            {
                plunder.exv = Math.Max(plunder.exv, Math.Min(robExvMax, plunder.exv + back));
                plunder.restored = plunder.restored.AddMinutes(back * robExvMinutes);
            }
            return plunder;
        }

        void SendExv(Session session)
        {
            GM_RobGoods_EXV reply = new GM_RobGoods_EXV();
            reply.m_MaxEXV = robExvMax;
            lock (stateLock)
                reply.m_NowEXV = PlunderOf(session.roleId).exv;
            session.Send(GameMessage.GM_ROBGOODS_SEND_EXV_INFO, reply);
        }

        void PlunderExv(Session session, GTNetPacket packet)
        {
            SendExv(session);
        }

        // What a plunder costs and how the energy comes back.
        void PlunderRules(Session session, GTNetPacket packet)
        {
            GM_RobGoods_ExvInfo_Return reply = new GM_RobGoods_ExvInfo_Return { m_CostExv = robExvCost, m_ReTime = robExvMinutes, m_ReExvCount = 1 };
            lock (stateLock)
                reply.m_LeftTime = SecondsLeft(PlunderOf(session.roleId).restored.AddMinutes(robExvMinutes));
            session.Send(GameMessage.GM_ROBGOODS_EXV_BASEINFO_RETURN, reply);
        }

        void PlunderBuyInfo(Session session, GTNetPacket packet)
        {
            GM_RobGoods_BuyEXVInfo_Return reply = new GM_RobGoods_BuyEXVInfo_Return { m_MaxBuyCount = robExvBuys, m_BuyNeedDiamond = robExvPrice, m_AddEXV = robExvBought };
            lock (stateLock)
                reply.m_NowBuyCount = PlunderOf(session.roleId).buys;
            session.Send(GameMessage.GM_ROBGOODS_BUYEXVINFO_RETURN, reply);
        }

        // Energy bought for diamonds, robExvBuys times. Result 1: too few diamonds; 2: no buy left.
        void BuyPlunderExv(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_RobGoods_BuyEXV_Return reply = new GM_RobGoods_BuyEXV_Return();
            if (role == null)
                return;
            lock (stateLock)
            {
                Plunder plunder = PlunderOf(role.id);
                if (plunder.buys >= robExvBuys)
                    reply.m_Result = 2;
                else if (role.gold < robExvPrice)
                    reply.m_Result = 1;
                else
                {
                    role.gold -= robExvPrice;
                    plunder.exv += robExvBought;
                    plunder.buys++;
                }
            }
            if (reply.m_Result == 0)
            {
                SendChange(session, PropertyGold, role.gold);
                SendExv(session);
            }
            session.Send(GameMessage.GM_ROBGOODS_BUYEXV_RETURN, reply);
        }

        // The other roles holding the piece, then goblin miners up to robListSize; a role whose
        // level is not above the asker's is easy to rob (1), a higher one hard (3); miners are easy.
        void PlunderList(Session session, GTNetPacket packet)
        {
            GM_RobGoodsPiece_Request request = Session.Read<GM_RobGoodsPiece_Request>(packet);
            Role role = SessionRole(session);
            GM_RobGoods_EntryGoodsUI_Return reply = new GM_RobGoods_EntryGoodsUI_Return();
            if (role == null)
                return;
            lock (stateLock)
            {
                Plunder plunder = PlunderOf(role.id);
                plunder.list.Clear();
                foreach (Role other in roles)
                    if (other != role && plunder.list.Count < robListSize && other.items.Exists(item => item.bag == chipBag && item.typeId == request.m_PieceId))
                        plunder.list.Add(new GM_RobGoods_PlayerInfo { m_RoleId = other.id, m_RoleName = other.name, m_RolePro = other.profession, m_RoleLv = other.level, m_Probability = other.level > role.level ? 3 : 1 });
                for (int miner = 0; plunder.list.Count < robListSize; miner++)
                    plunder.list.Add(new GM_RobGoods_PlayerInfo { m_RoleName = robMiners[miner], m_RolePro = miner, m_RoleLv = role.level, m_Probability = 1 });
                for (int pos = 0; pos < plunder.list.Count; pos++)
                    plunder.list[pos].m_RolePos = pos + 1;
                reply.m_PlayerInfo.AddRange(plunder.list);
            }
            reply.m_Count = reply.m_PlayerInfo.Count;
            session.Send(GameMessage.GM_ROBGOODS_ENTRYGOODSUI_RETURN, reply);
        }

        // A plunder of the listed one at the position: its energy is taken; the robber wins when
        // the other's level is not above its own, and then takes the piece (from the other role's
        // bag, or a miner's) with 10 experience and 50 gold a level, and may turn a card. Result 1:
        // too little energy; 2: no one at that position.
        void RobPlayer(Session session, GTNetPacket packet)
        {
            GM_RobGoods_QuickRob_Request request = Session.Read<GM_RobGoods_QuickRob_Request>(packet);
            Role role = SessionRole(session);
            GM_RobGoods_QuickRob_Return reply = new GM_RobGoods_QuickRob_Return();
            reply.m_ObjId = request.m_ObjId;
            if (role == null)
                return;
            GMObject added = null;
            lock (stateLock)
            {
                Plunder plunder = PlunderOf(role.id);
                GM_RobGoods_PlayerInfo target = plunder.list.Find(one => one.m_RolePos == request.m_RolePos);
                Role other = target != null ? roles.Find(one => one.id == target.m_RoleId) : null;
                Item held = other != null ? other.items.Find(item => item.bag == chipBag && item.typeId == request.m_ObjId) : null;
                if (plunder.exv < robExvCost)
                    reply.m_Result = 1;
                else if (target == null || (other != null && held == null))
                    reply.m_Result = 2;
                else
                {
                    plunder.exv -= robExvCost;
                    reply.m_SubExv = robExvCost;
                    if (target.m_RoleLv <= role.level)
                    {
                        if (held != null && --held.count == 0)
                            other.items.Remove(held);
                        added = BagObject(AddItem(role, request.m_ObjId, chipBag, 1));
                        reply.m_iswin = reply.m_isget = 1;
                        reply.m_ObjNum = 1;
                        reply.m_Exp = 10 * role.level;
                        reply.m_Gold = 50 * role.level;
                        role.money += reply.m_Gold;
                        plunder.cardsDealt = true;
                    }
                }
            }
            if (added != null)
            {
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
                SendChange(session, PropertyMoney, role.money);
                GainExp(session, role, reply.m_Exp);
            }
            session.Send(GameMessage.GM_ROBGOODS_QUICKROBGOODS_RETURN, reply);
        }

        // After a won plunder the three cards (robCards) are shown, laid out from the position
        // turned, and the turned one's goods are given (Silver as gold). Nothing is dealt
        // otherwise.
        void TurnPlunderCard(Session session, GTNetPacket packet)
        {
            GM_RobGoods_OpenFlop_Request request = Session.Read<GM_RobGoods_OpenFlop_Request>(packet);
            Role role = SessionRole(session);
            GM_RobGoods_OpenFlop_Return reply = new GM_RobGoods_OpenFlop_Return();
            GMObject added = null;
            if (role == null || request.m_Pos < 1 || request.m_Pos > robCards.Length)
                return;
            lock (stateLock)
            {
                Plunder plunder = PlunderOf(role.id);
                if (!plunder.cardsDealt)
                    return;
                plunder.cardsDealt = false;
                for (int i = 0; i < robCards.Length; i++)
                {
                    int[] card = robCards[(i - request.m_Pos + 1 + robCards.Length) % robCards.Length];
                    reply.m_Reward.Add(new GM_RobGoods_FlopPosReward { m_Pos = i + 1, m_ObjId = card[0], m_ObjNum = card[1] });
                }
                int[] given = robCards[0];
                if (given[0] == (int)StableGoodsId.Silver)
                    role.money += given[1];
                else
                {
                    string name;
                    int price, kind;
                    ObjectRow(given[0], out name, out price, out kind);
                    added = BagObject(AddItem(role, given[0], kind, given[1]));
                }
            }
            reply.m_Count = reply.m_Reward.Count;
            if (added != null)
                session.Send(GameMessage.GM_PACK_NOTIFY, added);
            SendChange(session, PropertyMoney, role.money);
            session.Send(GameMessage.GM_ROBGOODS_OPENFLOP_RETURN, reply);
        }

        // A recipe's rows of type_rob_compose: piece and number, with the item it makes.
        List<int[]> RobRecipe(int composeId, out int objectId, out int objectNum)
        {
            List<int[]> pieces = new List<int[]>();
            int made = 0, number = 0;
            ReadGameData("SELECT objectid, objectnum, pieceid, piecenum FROM type_rob_compose WHERE id = $id", reader =>
            {
                made = reader.GetInt32(0);
                number = reader.GetInt32(1);
                pieces.Add(new[] { reader.GetInt32(2), reader.GetInt32(3) });
            }, new SqliteParameter("$id", composeId));
            objectId = made;
            objectNum = number;
            return pieces;
        }

        // The pieces a recipe asks for. Result 1: no such recipe.
        void RobRecipeInfo(Session session, GTNetPacket packet)
        {
            GM_RobGoods_Request request = Session.Read<GM_RobGoods_Request>(packet);
            GM_RobGoods_GoodsInfo_Return reply = new GM_RobGoods_GoodsInfo_Return();
            reply.m_GoodsId = request.m_GoodsId;
            int objectId, objectNum;
            foreach (int[] piece in RobRecipe(request.m_GoodsId, out objectId, out objectNum))
                reply.m_Info.Add(new GM_RobGoods_GoodsInfo { m_pieceId = piece[0], m_NeedNum = piece[1] });
            reply.m_Result = reply.m_Info.Count > 0 ? 0 : 1;
            session.Send(GameMessage.GM_ROBGOODS_QUERYGOODS_RETURN, reply);
        }

        // The recipe's pieces leave the chip bag and its item joins its stack in its bag.
        // Result 1: a piece is missing; 2: no such recipe.
        void ComposeFromPieces(Session session, GTNetPacket packet)
        {
            GM_RobGoods_Com_Request request = Session.Read<GM_RobGoods_Com_Request>(packet);
            Role role = SessionRole(session);
            GM_RobGoods_Com_Return reply = new GM_RobGoods_Com_Return();
            int objectId, objectNum;
            List<int[]> pieces = RobRecipe(request.m_GoodsId, out objectId, out objectNum);
            string name;
            int price, kind;
            ObjectRow(objectId, out name, out price, out kind);
            List<GMObject> changed = new List<GMObject>();
            if (role == null)
                return;
            lock (stateLock)
            {
                if (pieces.Count == 0)
                    reply.m_Result = 2;
                else if (!pieces.TrueForAll(piece => Held(role, piece[0]) >= piece[1]))
                    reply.m_Result = 1;
                else
                {
                    foreach (int[] piece in pieces)
                        TakeItems(role, piece[0], piece[1], changed);
                    changed.Add(BagObject(AddItem(role, objectId, kind, objectNum)));
                    reply.m_objId = objectId;
                    reply.m_objNum = objectNum;
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_ROBGOODS_COMPOUND_RETURN, reply);
        }

        static int Held(Role role, int pieceId)
        {
            int held = 0;
            role.items.FindAll(item => item.bag == chipBag && item.typeId == pieceId).ForEach(item => held += item.count);
            return held;
        }
    }
}
