// Stands in for the logic server's composing of equipment (the smithy's compose window): a piece
// of game.sql's type_objectcompose is made from its type_objectcomposedetail materials and its
// cost in gold, and goes to the equipment bag.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The role's level, gold and materials (each taken from the bag of its kind, as the client
        // counts them) are checked and taken; the changed grids and the gold are told to the
        // client, then the result (EquipComposeResult): UnComposed: no such recipe; NeedLevel;
        // NeedMaterial; NoSilver; NoFreeGrid.
        void Compose(Session session, GTNetPacket packet)
        {
            GM_EquipCompose request = Session.Read<GM_EquipCompose>(packet);
            Role role = SessionRole(session);
            GM_EquipComposeReturn reply = new GM_EquipComposeReturn();
            reply.dsttype = request.dsttype;
            int level = -1, cost = 0;
            ReadGameData("SELECT composelevel, cost_silver FROM type_objectcompose WHERE objectid = $id",
                reader => { level = reader.GetInt32(0); cost = reader.GetInt32(1); }, new SqliteParameter("$id", request.dsttype));
            List<int[]> materials = new List<int[]>();
            ReadGameData("SELECT d.detailid, d.detailnum, o.kind FROM type_objectcomposedetail d, type_object o WHERE d.objectid = $id AND o.id = d.detailid",
                reader => materials.Add(new[] { reader.GetInt32(0), reader.GetInt32(1), reader.GetInt32(2) }), new SqliteParameter("$id", request.dsttype));
            List<GMObject> changed = new List<GMObject>();
            long money = 0;
            lock (stateLock)
            {
                if (role == null || level < 0)
                    reply.result = (int)EquipComposeResult.EECom_UnComposed;
                else if (role.level < level)
                    reply.result = (int)EquipComposeResult.EECom_NeedLevel;
                else if (!materials.TrueForAll(material => Owned(role, material[0], material[2]) >= material[1]))
                    reply.result = (int)EquipComposeResult.EECom_NeedMaterial;
                else if (role.money < cost)
                    reply.result = (int)EquipComposeResult.EECom_NoSilver;
                else if (FreeGrid(role, (int)BagType.BT_Equip) >= bagGrids)
                    reply.result = (int)EquipComposeResult.EECom_NoFreeGrid;
                else
                {
                    foreach (int[] material in materials)
                        TakeItems(role, material[0], material[2], material[1], changed);
                    role.money = money = role.money - cost;
                    changed.Add(BagObject(AddItem(role, request.dsttype, (int)BagType.BT_Equip, 1)));
                    reply.result = (int)EquipComposeResult.EECom_Success;
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.result == (int)EquipComposeResult.EECom_Success)
                SendChange(session, PropertyMoney, money);
            session.Send(GameMessage.GM_EQUIP_COMPOSE_RETURN, reply);
        }
    }
}
