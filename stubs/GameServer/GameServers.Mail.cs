// Stands in for the logic server's mail: each role's inbox, which starts with a welcome mail from
// the system, the reading of a mail and the collecting of its attachments into the role's bags, a
// mail deleted, and one sent from role to role.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        readonly Dictionary<int, List<GM_Mail>> mailboxes = new Dictionary<int, List<GM_Mail>>();
        ulong nextMailId = 1;

        // The role's inbox (under stateLock). A role's first look finds the welcome mail: type 0
        // (from the system), state 1 (unread), with five potions of the consumable bag attached.
        List<GM_Mail> Mailbox(int roleId)
        {
            List<GM_Mail> mails;
            if (!mailboxes.TryGetValue(roleId, out mails))
            {
                GM_Mail welcome = new GM_Mail();
                welcome.gmid = nextMailId++;
                welcome.roleId = roleId;
                welcome.name = "System";
                welcome.subject = "Welcome to the city";
                welcome.word = "Welcome, hero. Take these potions for your first journey.";
                welcome.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                welcome.state = 1;
                welcome.type = 0;
                GM_MailItem potions = new GM_MailItem();
                potions.gmid = nextItemId++;
                potions.typeId = 1305610001;
                potions.num = 5;
                welcome.items.Add(potions);
                mailboxes[roleId] = mails = new List<GM_Mail> { welcome };
            }
            return mails;
        }

        // Marks the mail read; the client awaits no reply.
        void ReadMail(Session session, GTNetPacket packet)
        {
            GM_MailOperate request = Session.Read<GM_MailOperate>(packet);
            lock (stateLock)
            {
                GM_Mail mail = Mailbox(session.roleId).Find(m => (long)m.gmid == request.gmid);
                if (mail != null)
                    mail.state = 0;
            }
        }

        // The mail leaves the role's inbox: the client is told of the delete, then the result (1: no
        // such mail).
        void DeleteMail(Session session, GTNetPacket packet)
        {
            GM_MailOperate request = Session.Read<GM_MailOperate>(packet);
            GM_Result reply = new GM_Result();
            lock (stateLock)
                reply.m_Result = Mailbox(session.roleId).RemoveAll(m => (long)m.gmid == request.gmid) > 0 ? 0 : 1;
            if (reply.m_Result == 0)
            {
                GM_MailOperate deleted = new GM_MailOperate();
                deleted.roleId = session.roleId;
                deleted.gmid = request.gmid;
                session.Send(GameMessage.GM_DELETE_MAIL, deleted);
            }
            session.Send(GameMessage.GM_DELETE_MAIL_RETURN, reply);
        }

        // Each mail goes to the inbox of the role it names, from the sender (type 1, a player's
        // mail, unread); a receiver in the game is told of it at once. Result 1: no role of that
        // name.
        void SendMail(Session session, GTNetPacket packet)
        {
            GM_PlayerMailPack request = Session.Read<GM_PlayerMailPack>(packet);
            Role sender = SessionRole(session);
            GM_Result reply = new GM_Result();
            List<GM_PlayerMailPack> arrived = new List<GM_PlayerMailPack>();
            lock (stateLock)
                foreach (GM_Mail written in request.mails)
                {
                    Role receiver = roles.Find(role => role.name == written.name);
                    if (sender == null || receiver == null)
                    {
                        reply.m_Result = 1;
                        continue;
                    }
                    GM_Mail mail = new GM_Mail();
                    mail.gmid = nextMailId++;
                    mail.roleId = receiver.id;
                    mail.name = sender.name;
                    mail.subject = written.subject;
                    mail.word = written.word;
                    mail.time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    mail.state = 1;
                    mail.type = 1;
                    Mailbox(receiver.id).Add(mail);
                    GM_PlayerMailPack one = new GM_PlayerMailPack();
                    one.roleId = receiver.id;
                    one.mails.Add(mail);
                    arrived.Add(one);
                }
            foreach (GM_PlayerMailPack one in arrived)
                Logic.SendToRole(one.roleId, GameMessage.GM_GET_ONE_MAIL, one);
            session.Send(GameMessage.GM_SEND_MAIL_RETURN, reply);
        }

        // Moves every attachment of the mail into the role's consumable bag; the client is told each
        // stack changed or made, then the result. Result 1: no such mail or nothing attached;
        // otherwise userData names the mail as "gmid;".
        void CollectMailItems(Session session, GTNetPacket packet)
        {
            GM_MailOperate request = Session.Read<GM_MailOperate>(packet);
            GM_Result reply = new GM_Result();
            Role role = SessionRole(session);
            List<GMObject> changed = new List<GMObject>();
            lock (stateLock)
            {
                GM_Mail mail = Mailbox(session.roleId).Find(m => (long)m.gmid == request.gmid);
                if (role == null || mail == null || mail.items.Count == 0)
                {
                    reply.m_Result = 1;
                }
                else
                {
                    foreach (GM_MailItem item in mail.items)
                        changed.Add(BagObject(AddItem(role, item.typeId, (int)BagType.BT_Consumable, item.num)));
                    mail.items.Clear();
                    reply.userData = mail.gmid + ";";
                }
            }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_GET_ALL_ITEM_RETURN, reply);
        }
    }
}
