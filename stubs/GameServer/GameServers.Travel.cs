// Stands in for the logic server's travel between cities: a role walked into a portal goes to the
// city it leads to, and comes into sight there.
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The city each role has travelled to (by role id); a role not listed is in the settings' city.
        readonly Dictionary<int, int> roleCities = new Dictionary<int, int>();

        // The city the role stands in.
        int RoleCity(Role role)
        {
            int city;
            lock (stateLock)
                return role != null && roleCities.TryGetValue(role.id, out city) ? city : settings.citySceneId;
        }

        // The role goes to the city asked for, by its id in the client's world (world.txt), which
        // the client found from the portal; the server keeps no list of cities and checks none.
        // The role then enters it as at login.
        void GotoScene(Session session, GTNetPacket packet)
        {
            GM_GotoNextScene request = Session.Read<GM_GotoNextScene>(packet);
            Role role = SessionRole(session);
            if (role == null)
                return;
            lock (stateLock)
                roleCities[role.id] = request.sceneID;
            LoginScene(session, packet);
        }
    }
}
