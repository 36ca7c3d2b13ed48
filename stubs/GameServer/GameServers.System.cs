// Stands in for the logic server's part in the system settings: each role's settings, kept while the server runs.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Each role's settings by option id (SystemSetType): 0 on, 1 off; option 6 is the number of
        // players shown on screen.
        readonly Dictionary<int, int[]> systemSets = new Dictionary<int, int[]>();

        int[] SystemSets(Session session)
        {
            int[] sets;
            if (!systemSets.TryGetValue(session.roleId, out sets))
                systemSets[session.roleId] = sets = new int[] { 0, 0, 0, 0, 0, 0, 20 };
            return sets;
        }

        // userData as SystemSet_Model.ProcessAllSet reads it: a digit per option, then the players
        // shown in the last two characters.
        void AllSystemSet(Session session, GTNetPacket packet)
        {
            GM_Result reply = new GM_Result();
            lock (stateLock)
            {
                int[] sets = SystemSets(session);
                reply.userData = string.Concat(sets[0], sets[1], sets[2], sets[3], sets[4], sets[5]) + sets[6].ToString("00");
            }
            session.Send(GameMessage.GM_ALL_SYSTEM_SET_RETURN, reply);
        }

        // Keeps the option's new state and answers "option,state"; an option the role has not is refused (result 1).
        void SetSystem(Session session, GTNetPacket packet)
        {
            GM_SetSystem request = Session.Read<GM_SetSystem>(packet);
            GM_Result reply = new GM_Result();
            lock (stateLock)
            {
                int[] sets = SystemSets(session);
                if (request.setOption < 0 || request.setOption >= sets.Length)
                {
                    reply.m_Result = 1;
                }
                else
                {
                    sets[request.setOption] = request.setState;
                    reply.userData = request.setOption + "," + request.setState;
                }
            }
            session.Send(GameMessage.GM_SET_SYSTEM_RETURN, reply);
        }
    }
}
