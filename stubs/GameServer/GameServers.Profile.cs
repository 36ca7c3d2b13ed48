// Stands in for the logic server's answer when a player views another role's profile: that role's
// name, profession, level and figures (attributes, fight value), and its guild, as the server holds them.
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The asked role's data; a role the server does not hold is answered with the id alone.
        void QueryOtherPlayer(Session session, GTNetPacket packet)
        {
            GM_QueryOtherPlayer request = Session.Read<GM_QueryOtherPlayer>(packet);
            GM_OtherPlayerResult reply = new GM_OtherPlayerResult();
            reply.targetid = request.targetid;
            lock (stateLock)
            {
                Role role = roles.Find(r => r.id == request.targetid);
                if (role != null)
                {
                    reply.roleinfo = new GM_CheckRoleInfo();
                    reply.roleinfo.id = role.id;
                    reply.roleinfo.name = role.name;
                    reply.roleinfo.profession = role.profession;
                    reply.roleinfo.level = role.level;
                    reply.roleinfo.exp = role.exp;
                    RoleFigures(role, reply.roleinfo);
                    Gang gang = RoleGang(role.id);
                    if (gang != null)
                        reply.ganginfo = new GM_GangInfoResult { gangname = gang.name, gangjob = Job(gang, role.id) };
                }
            }
            session.Send(GameMessage.GM_OTHERPLAYER_RETURN, reply);
        }
    }
}
