// Stands in for the logic server's part in the role window: the systems the main menu may open and the equipment grades.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The stand-in keeps no unlock progress: every main-menu system is open.
        void OpenSystems(Session session, GTNetPacket packet)
        {
            GM_UnlockSystemList reply = new GM_UnlockSystemList();
            for (int system = (int)SYSTEM_UNLOCK_LIST.NPG_PLAYERPROPERTY; system < (int)SYSTEM_UNLOCK_LIST.NPG_COUNT; system++)
                reply.enumID.Add(system);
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
