// Stands in for the logic server's boxes and cards of the bag: a use of one answers the window the
// client opens for it (gift bag, wish box, fashion box, rename card); the box is opened, or the
// card used, by that window's own request.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int WishGiftBox = 1306530006;
        const int RenameCard = 1306530021;
        const int SubkindFashionBag = 55;
        const int SubkindGiftBag = 82;

        // What each box gives, one row an item: box, item, count.
        static readonly int[][] boxGoods =
        {
            new[] { 1308230002, 1305610001, 3 },
            new[] { 1308230002, 1307130003, 1 },
            new[] { WishGiftBox, 1305710001, 2 },
            new[] { 1308230050, 1200000001, 1 },
        };

        // The result a use of the item is answered with when it is a box or a card, which the use
        // does not take; E_SUCESS for what is used up at once.
        int OpeningResult(int typeId)
        {
            int subkind = -1;
            ReadGameData("SELECT subkind FROM type_object WHERE id = $id", reader => subkind = reader.GetInt32(0), new SqliteParameter("$id", typeId));
            if (typeId == WishGiftBox)
                return (int)ModuleResult.E_WISHGIFT_OPENING_BOX;
            if (typeId == RenameCard)
                return (int)ModuleResult.E_USE_NAMECHANGE_CARD;
            if (subkind == SubkindGiftBag)
                return (int)ModuleResult.E_BAG_OPENING_BOX;
            if (subkind == SubkindFashionBag)
                return (int)ModuleResult.E_FASHION_BAG_OPENING_BOX;
            return (int)ModuleResult.E_SUCESS;
        }

        // Takes count boxes of the type from the role's stacks and puts what they give in new
        // stacks; the changed grids go to changed. E_NOENOUGH_OBJ: the role holds fewer boxes.
        int OpenBoxes(Role role, int typeId, int count, GM_UseGiftBagResult reply, List<GMObject> changed)
        {
            lock (stateLock)
            {
                if (count <= 0 || !TakeItems(role, typeId, count, changed))
                    return (int)ModuleResult.E_NOENOUGH_OBJ;
                foreach (int[] goods in boxGoods)
                    if (goods[0] == typeId)
                    {
                        string name;
                        int price, kind;
                        ObjectRow(goods[1], out name, out price, out kind);
                        changed.Add(BagObject(AddItem(role, goods[1], kind, goods[2] * count)));
                        reply.objects.Add(new GM_Object { objectid = goods[1], count = (uint)(goods[2] * count) });
                    }
                reply.usedcount = count;
                return (int)ModuleResult.E_SUCESS;
            }
        }

        // A gift bag (or the wish box, whose window is the gift bag's) opened count times.
        void OpenGiftBag(Session session, GTNetPacket packet)
        {
            GM_RealUse request = Session.Read<GM_RealUse>(packet);
            SendOpenedBox(session, GameMessage.GM_OPEN_GIFTBAG_RETURN, request.typeID, (int)request.count);
        }

        // The fashion box of the request's grid opened once.
        void OpenFashionBag(Session session, GTNetPacket packet)
        {
            GM_UseRequest request = Session.Read<GM_UseRequest>(packet);
            Role role = SessionRole(session);
            Item box = null;
            if (role != null)
                lock (stateLock)
                    box = role.items.Find(item => item.id == request.m_GMID);
            SendOpenedBox(session, GameMessage.GM_OPEN_FASHION_BAG_RETURN, box != null ? box.typeId : 0, 1);
        }

        // The changed grids, then what the boxes gave.
        void SendOpenedBox(Session session, GameMessage command, int typeId, int count)
        {
            Role role = SessionRole(session);
            GM_UseGiftBagResult reply = new GM_UseGiftBagResult();
            List<GMObject> changed = new List<GMObject>();
            reply.m_result = role != null ? OpenBoxes(role, typeId, count, reply, changed) : (int)ModuleResult.E_GRID_NULL;
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(command, reply);
        }

        // The role takes the new name and one rename card is used; everyone in sight is told the
        // name. Result 1: the name is empty or another role's; 2: the role holds no rename card.
        void UseRenameCard(Session session, GTNetPacket packet)
        {
            GM_UseNameChangeCard request = Session.Read<GM_UseNameChangeCard>(packet);
            Role role = SessionRole(session);
            GM_UseNameCardReturn reply = new GM_UseNameCardReturn();
            List<GMObject> changed = new List<GMObject>();
            lock (stateLock)
            {
                if (string.IsNullOrEmpty(request.newname) || roles.Exists(other => other.name == request.newname))
                    reply.result = 1;
                else if (role == null || !TakeItems(role, RenameCard, 1, changed))
                    reply.result = 2;
                else
                    role.name = request.newname;
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.result == 0)
            {
                // The role shows to those coming into sight later under its new name too.
                List<Session> told = InSightOf(session, entry => entry.name = role.name);
                told.Add(session);
                PacketServer.SendTo(told, GameMessage.GM_NOTIFY_ROLE_NAME_CHANGE, new GM_RoleNameChange { id = role.id, type = (int)CharacterType.CT_Player, name = role.name });
            }
            session.Send(GameMessage.GM_USE_NAMECHANGECARD_RETURN, reply);
        }
    }
}
