// Stands in for the logic server's part in the role window: the systems the main menu may open and the equipment grades.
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

        // The role's equipment (worn or in the equipment bag), none of it raised yet: grade 0.
        void EquipGrades(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_EquipGradeReturn reply = new GM_EquipGradeReturn();
            if (role != null)
                lock (stateLock)
                    foreach (Item item in role.items)
                        if (item.bag == (int)BagType.BT_Dress || item.bag == (int)BagType.BT_Equip)
                        {
                            GM_EquipGradeItem grade = new GM_EquipGradeItem();
                            grade.gmid = item.id;
                            reply.items.Add(grade);
                        }
            session.Send(GameMessage.GM_EQUIP_GRADE_RETURN, reply);
        }
    }
}
