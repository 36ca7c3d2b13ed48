// Stands in for the logic server's part in the role window: the systems the main menu may open and the equipment grades.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The systems of type_systemfunction that the role's level opens (GameServers.Guide.cs);
        // the client holds a system that the table does not name open.
        void OpenSystems(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_UnlockSystemList reply = new GM_UnlockSystemList();
            reply.enumID.AddRange(SystemsOpened(int.MinValue, role != null ? role.level : 1));
            reply.count = reply.enumID.Count;
            session.Send(GameMessage.GM_UNLOCKSYSTEMLIST_RETURN, reply);
        }

        // The role's equipment (worn or in the equipment bag), each graded by the fight value of
        // its type_equip row, as the client's PlayerBagManager.GetEquipGap weighs an equipment.
        void EquipGrades(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            List<Item> equipment = new List<Item>();
            if (role != null)
                lock (stateLock)
                    equipment = role.items.FindAll(item => item.bag == (int)BagType.BT_Dress || item.bag == (int)BagType.BT_Equip);
            GM_EquipGradeReturn reply = new GM_EquipGradeReturn();
            foreach (Item item in equipment)
            {
                GM_EquipGradeItem grade = new GM_EquipGradeItem();
                grade.gmid = item.id;
                ReadGameData("SELECT (hp+mp+8*(phyattack+magattack)+3*(phydefense+magdefense)+40*(strength+intellect+stamina+spirit+indattack)) / 10 FROM type_equip WHERE id = $id",
                    reader => grade.grade = reader.GetInt32(0), new Microsoft.Data.Sqlite.SqliteParameter("$id", item.typeId));
                reply.items.Add(grade);
            }
            session.Send(GameMessage.GM_EQUIP_GRADE_RETURN, reply);
        }
    }
}
