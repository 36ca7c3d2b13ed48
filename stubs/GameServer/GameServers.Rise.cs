// Stands in for the logic server's rise (advance) data: a role's rise level and what each level
// demands, with how far the role has come towards each demand.
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The rise levels and their demand: experience (demand type 1) the role must have gained.
        static readonly int[] riseExperience = { 50, 500 };

        // The roles have not risen yet (level 0); each level's demand counts the role's experience
        // against what it asks.
        void RiseData(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            if (role == null)
                return;
            GM_AllRiseData reply = new GM_AllRiseData();
            reply.riseLv = 0;
            lock (stateLock)
                for (int level = 1; level <= riseExperience.Length; level++)
                {
                    GM_RiseData data = new GM_RiseData();
                    data.riseLevel = level;
                    data.datas.Add(new GM_Rise { demandtype = 1, demandcount = (int)System.Math.Min(role.exp, riseExperience[level - 1]), maxcount = riseExperience[level - 1], describe = "Gain " + riseExperience[level - 1] + " experience" });
                    reply.datas.Add(data);
                }
            session.Send(GameMessage.GM_TITLE_RETURN, reply);
        }
    }
}
