// Stands in for the account server's guest accounts: one made on request, and bound later to an
// account the player names.
using System;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // A new account with a name and password the server chooses ("guest" and its id).
        void GuestAccount(Session session, GTNetPacket packet)
        {
            GM_TestAccountReturn reply = new GM_TestAccountReturn();
            lock (stateLock)
            {
                reply.accountName = "guest" + nextAccountId;
                reply.password = Guid.NewGuid().ToString("N").Substring(0, 8);
                NewAccount(reply.accountName, reply.password);
            }
            session.Send(GameMessage.GM_TEASTACCOUNT_RETURN, reply);
        }

        // The guest's roles go to the named account, which the client makes (with its own
        // password) just before, and the guest account is gone. Result 1: the guest's name and
        // password do not match, or the named account does not exist or holds roles already.
        void BindGuest(Session session, GTNetPacket packet)
        {
            GM_BindTestAccountRequest request = Session.Read<GM_BindTestAccountRequest>(packet);
            GM_BindTestAccountReturn reply = new GM_BindTestAccountReturn();
            lock (stateLock)
            {
                Account guest, bound;
                if (!accounts.TryGetValue(request.testAccountName ?? string.Empty, out guest) || guest.password != request.testPassword
                    || !accounts.TryGetValue(request.newAccountName ?? string.Empty, out bound) || roles.Exists(role => role.accountId == bound.id))
                {
                    reply.result = 1;
                }
                else
                {
                    foreach (Role role in roles)
                        if (role.accountId == guest.id)
                            role.accountId = bound.id;
                    bound.lastArea = guest.lastArea;
                    accounts.Remove(guest.name);
                }
            }
            session.Send(GameMessage.GM_BANDTESTACCOUNT_RETURN, reply);
        }
    }
}
