// Stands in for the logic server's guild skills and guild shop: a member raises its guild skills
// (type_gangskill, type_gangskill_describe) and buys goods with its guild contribution; the shop's
// offer is refreshed for diamonds.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Each role's guild skill levels by skill id.
        readonly Dictionary<int, Dictionary<int, int>> gangSkillLevels = new Dictionary<int, Dictionary<int, int>>();
        // The guild shop's goods: item, count, price in contribution. A role is offered
        // gangShopSlots of them in a row, from its offer's start on; a refresh moves the start on.
        static readonly int[][] gangShopGoods =
        {
            new[] { 1305610001, 5, 5 },
            new[] { 1305710001, 5, 5 },
            new[] { 1306520001, 2, 10 },
            new[] { 1307130003, 1, 20 },
        };
        const int gangShopSlots = 2;
        const int gangShopRefreshCost = 10;
        // The contribution, as the client names it among rewards.
        const int gangContributionId = 1309830001;
        readonly Dictionary<int, int> gangShopStarts = new Dictionary<int, int>();
        // The slots each role bought from its offer.
        readonly Dictionary<int, List<int>> gangShopBought = new Dictionary<int, List<int>>();

        // Every guild skill with the role's level of it.
        void GangSkills(Session session, GTNetPacket packet)
        {
            GM_GangSkill reply = new GM_GangSkill();
            lock (stateLock)
            {
                Dictionary<int, int> levels;
                gangSkillLevels.TryGetValue(session.roleId, out levels);
                ReadGameData("SELECT skill_id FROM type_gangskill ORDER BY skill_id", row =>
                {
                    int level = 0;
                    if (levels != null)
                        levels.TryGetValue(row.GetInt32(0), out level);
                    reply.id.Add(row.GetInt32(0));
                    reply.lv.Add(level);
                    reply.posId.Add(reply.posId.Count + 1);
                });
            }
            session.Send(GameMessage.GM_GANG_SKILL_RETURN, reply);
        }

        // The skill (operId) goes up a level for the contribution its level's row asks. Result 0,
        // userData "skill,level"; -1: too little contribution; -2: the skill is at its top level;
        // -3: no such skill, or the role is in no guild.
        void GangSkillUp(Session session, GTNetPacket packet)
        {
            GM_GangRoleOperate request = Session.Read<GM_GangRoleOperate>(packet);
            GM_Result reply = new GM_Result();
            lock (stateLock)
            {
                Dictionary<int, int> levels;
                if (!gangSkillLevels.TryGetValue(session.roleId, out levels))
                    gangSkillLevels[session.roleId] = levels = new Dictionary<int, int>();
                int level;
                levels.TryGetValue(request.operId, out level);
                int cost = -1;
                bool next = false;
                ReadGameData("SELECT skill_level, skill_upgradecost FROM type_gangskill_describe WHERE skill_id = $id AND skill_level IN ($level, $level + 1)", row =>
                {
                    if (row.GetInt32(0) == level)
                        cost = row.GetInt32(1);
                    else
                        next = true;
                }, new SqliteParameter("$id", request.operId), new SqliteParameter("$level", level));
                if (cost < 0 || RoleGang(session.roleId) == null)
                    reply.m_Result = -3;
                else if (!next)
                    reply.m_Result = -2;
                else if (GangRich(gangRiches, session.roleId) < cost)
                    reply.m_Result = -1;
                else
                {
                    gangRiches[session.roleId] -= cost;
                    levels[request.operId] = level + 1;
                    reply.userData = request.operId + "," + (level + 1);
                }
            }
            session.Send(GameMessage.GM_GANG_SKILL_LVUP_RETURN, reply);
            if (reply.m_Result == 0)
                SendGangRich(session, session.roleId);
        }

        // The role's offer of the guild shop (slots 1 on), each good's slot marked once bought.
        void GangShop(Session session, GTNetPacket packet)
        {
            session.Send(GameMessage.GM_NEWGANGSTORE_OPEN_RETURN, GangShopOffer(session.roleId));
        }

        GM_NewGangStoreInfo_Return GangShopOffer(int roleId)
        {
            GM_NewGangStoreInfo_Return offer = new GM_NewGangStoreInfo_Return();
            offer.m_CostDiamond = gangShopRefreshCost;
            lock (stateLock)
                for (int slot = 1; slot <= gangShopSlots; slot++)
                {
                    int index;
                    int[] goods = GangShopGoods(roleId, slot, out index);
                    GM_NewGangStoreObjInfo info = new GM_NewGangStoreObjInfo();
                    info.m_objpos = slot;
                    info.m_objid = index + 1;
                    info.m_objbuy = Listed(gangShopBought, roleId).Contains(slot) ? 1 : 0;
                    info.m_objectid = goods[0];
                    info.m_objectnum = goods[1];
                    info.m_price = goods[2];
                    info.m_costid = gangContributionId;
                    offer.m_ObjInfo.Add(info);
                }
            offer.m_count = offer.m_ObjInfo.Count;
            return offer;
        }

        // The goods in a slot of the role's offer and their index (under stateLock).
        int[] GangShopGoods(int roleId, int slot, out int index)
        {
            int start;
            gangShopStarts.TryGetValue(roleId, out start);
            index = (start + slot - 1) % gangShopGoods.Length;
            return gangShopGoods[index];
        }

        // The next goods are offered for the refresh's diamonds, and then shown. Result 0; 1: too
        // few diamonds.
        void RefreshGangShop(Session session, GTNetPacket packet)
        {
            GM_NewGangStoreRe_Return reply = new GM_NewGangStoreRe_Return();
            Role role = SessionRole(session);
            lock (stateLock)
            {
                if (role.gold < gangShopRefreshCost)
                    reply.m_Result = 1;
                else
                {
                    role.gold -= gangShopRefreshCost;
                    int start;
                    gangShopStarts.TryGetValue(role.id, out start);
                    gangShopStarts[role.id] = (start + gangShopSlots) % gangShopGoods.Length;
                    Listed(gangShopBought, role.id).Clear();
                }
            }
            session.Send(GameMessage.GM_NEWGANGSTORE_REFRESH_RETURN, reply);
            if (reply.m_Result != 0)
                return;
            SendChange(session, PropertyGold, role.gold);
            GangShop(session, packet);
        }

        // The goods of a slot go to the role's bag for their price in contribution. Result 0;
        // 1: too little contribution; 2: bought already; 3: no such goods in the offer, or the role
        // is in no guild.
        void BuyFromGangShop(Session session, GTNetPacket packet)
        {
            GM_NewGangStoreBuy_Request request = Session.Read<GM_NewGangStoreBuy_Request>(packet);
            GM_NewGangStoreBuy_Return reply = new GM_NewGangStoreBuy_Return();
            reply.m_objpos = request.m_ObjPos;
            reply.m_objid = request.m_ObjId;
            Role role = SessionRole(session);
            GMObject added = null;
            lock (stateLock)
            {
                int index;
                int[] goods = GangShopGoods(role.id, request.m_ObjPos, out index);
                string name;
                int price, kind;
                if (request.m_ObjPos < 1 || request.m_ObjPos > gangShopSlots || index + 1 != request.m_ObjId || RoleGang(role.id) == null || !ObjectRow(goods[0], out name, out price, out kind))
                    reply.m_Result = 3;
                else if (Listed(gangShopBought, role.id).Contains(request.m_ObjPos))
                    reply.m_Result = 2;
                else if (GangRich(gangRiches, role.id) < goods[2])
                    reply.m_Result = 1;
                else
                {
                    gangRiches[role.id] -= goods[2];
                    Listed(gangShopBought, role.id).Add(request.m_ObjPos);
                    added = BagObject(AddItem(role, goods[0], kind, goods[1]));
                    reply.m_objbuy = 1;
                }
            }
            session.Send(GameMessage.GM_NEWGANGSTORE_BUY_RETURN, reply);
            if (added == null)
                return;
            session.Send(GameMessage.GM_PACK_NOTIFY, added);
            SendGangRich(session, role.id);
        }
    }
}
