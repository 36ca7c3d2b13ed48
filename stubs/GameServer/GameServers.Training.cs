// Stands in for the logic server's attribute training (the smithy's practice window): each role's
// trained attributes, those of its profession in game.sql's type_soul. A training takes a Soul
// Stone and then a cooldown, at whose end the attribute's level rises by one; a Soul Stone clears
// the cooldown at once.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        const int SoulStone = 1307130002;
        // The Soul Stones a training or the clearing of its cooldown takes.
        const int TrainingStones = 1;
        const int TrainingSeconds = 60;

        class Training
        {
            public int level;
            // The end of the running cooldown; none runs when it is past.
            public System.DateTime cooldownEnd;
            public System.Threading.Timer finish;
        }

        // Each role's trainings (by role id, then by the attribute's index).
        readonly Dictionary<int, Dictionary<int, Training>> trainings = new Dictionary<int, Dictionary<int, Training>>();

        // The attributes of the role's profession (type_soul's property types) with their trainings.
        Dictionary<int, Training> RoleTrainings(Role role)
        {
            Dictionary<int, Training> own;
            lock (stateLock)
                if (trainings.TryGetValue(role.id, out own))
                    return own;
            own = new Dictionary<int, Training>();
            ReadGameData("SELECT DISTINCT propertytype FROM type_soul WHERE profession = $profession ORDER BY propertytype",
                reader => own[reader.GetInt32(0)] = new Training(), new SqliteParameter("$profession", role.profession));
            lock (stateLock)
                if (!trainings.ContainsKey(role.id))
                    trainings[role.id] = own;
            return own;
        }

        static int RestSeconds(Training training)
        {
            return System.Math.Max(0, (int)System.Math.Ceiling((training.cooldownEnd - System.DateTime.UtcNow).TotalSeconds));
        }

        // type_soul's highest level of the attribute for the role's profession.
        int TrainingMaxLevel(Role role, int index)
        {
            int max = 0;
            ReadGameData("SELECT MAX(soul_level) FROM type_soul WHERE profession = $profession AND propertytype = $index",
                reader => max = reader.IsDBNull(0) ? 0 : reader.GetInt32(0),
                new SqliteParameter("$profession", role.profession), new SqliteParameter("$index", index));
            return max;
        }

        void TrainingOpen(Session session, GTNetPacket packet)
        {
            Role role = SessionRole(session);
            GM_InstensifyAttribute_All reply = new GM_InstensifyAttribute_All();
            if (role != null)
            {
                Dictionary<int, Training> own = RoleTrainings(role);
                lock (stateLock)
                    foreach (KeyValuePair<int, Training> pair in own)
                    {
                        GM_InstensifyAttribute_PerValue value = new GM_InstensifyAttribute_PerValue();
                        value.index = pair.Key;
                        value.curLevel = pair.Value.level;
                        value.upRestSec = RestSeconds(pair.Value);
                        value.needStone = TrainingStones;
                        value.position = reply.allAttr.Count;
                        reply.allAttr.Add(value);
                    }
            }
            reply.count = reply.allAttr.Count;
            session.Send(GameMessage.GM_IntensifyAttribute_Open_Return, reply);
        }

        // The level rises by one at the cooldown's end; the role's connection at that time (not
        // the one the training began on, which may have dropped or logged out since) is told, and
        // the role's new attributes.
        void FinishTraining(int roleId, int index, Training training)
        {
            GM_IntensifyAttribute_UpFinish_Notify notify = new GM_IntensifyAttribute_UpFinish_Notify();
            Session session;
            lock (stateLock)
            {
                if (training.finish == null)
                    return;
                training.finish.Dispose();
                training.finish = null;
                training.level++;
                training.cooldownEnd = System.DateTime.MinValue;
                notify.curLevel = training.level;
                session = RoleSession(roleId);
            }
            notify.index = index;
            notify.needStone = TrainingStones;
            // A role that has left sees its level at its next opening.
            if (session == null)
                return;
            try
            {
                session.Send(GameMessage.GM_IntensifyAttribute_CDFinish_Notify, notify);
                Role role = SessionRole(session);
                if (role != null)
                    SendFightData(session, role);
            }
            catch (System.Net.Sockets.SocketException) { }
            catch (System.ObjectDisposedException) { }
        }

        // The result (IntensifyAttributeResult): ISINCD while a cooldown runs, MAXLEVEL at the
        // role's level times five (the client's cap) or type_soul's last level, STONENOTENOUGH.
        void Train(Session session, GTNetPacket packet)
        {
            GM_IntensifyAttribute_Request request = Session.Read<GM_IntensifyAttribute_Request>(packet);
            Role role = SessionRole(session);
            GM_IntensifyAttribute_Result reply = new GM_IntensifyAttribute_Result();
            reply.index = request.attrIndex;
            reply.useType = request.type;
            reply.needStone = TrainingStones;
            reply.result = (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_NONE;
            Training training = null;
            if (role != null)
                RoleTrainings(role).TryGetValue(request.attrIndex, out training);
            int max = training != null ? TrainingMaxLevel(role, request.attrIndex) : 0;
            List<GMObject> changed = new List<GMObject>();
            if (training != null)
                lock (stateLock)
                {
                    reply.curIntensifyLevel = training.level;
                    if (RestSeconds(training) > 0)
                        reply.result = (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_ISINCD;
                    else if (training.level >= role.level * 5 || training.level >= max)
                        reply.result = (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_MAXLEVEL;
                    else if (!TakeItems(role, SoulStone, (int)BagType.BT_Consumable, TrainingStones, changed))
                        reply.result = (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_STONENOTENOUGH;
                    else
                    {
                        training.cooldownEnd = System.DateTime.UtcNow.AddSeconds(TrainingSeconds);
                        Training started = training;
                        training.finish = new System.Threading.Timer(state => FinishTraining(role.id, request.attrIndex, started), null, TrainingSeconds * 1000, System.Threading.Timeout.Infinite);
                        reply.upRestSec = TrainingSeconds;
                        reply.result = (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_SUCCESS;
                    }
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            session.Send(GameMessage.GM_IntensifyAttributeResult, reply);
        }

        // A Soul Stone ends the running cooldown and the level rises by one. ISNOTINCD when none
        // runs; STONENOTENOUGH.
        void ClearTrainingCooldown(Session session, GTNetPacket packet)
        {
            GM_IntensifyAttribute_CDToZero_Request request = Session.Read<GM_IntensifyAttribute_CDToZero_Request>(packet);
            Role role = SessionRole(session);
            GM_IntensifyAttribute_CDToZero_Result reply = new GM_IntensifyAttribute_CDToZero_Result();
            reply.index = request.attrIndex;
            reply.needStone = TrainingStones;
            reply.result = (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_NONE;
            Training training = null;
            if (role != null)
                RoleTrainings(role).TryGetValue(request.attrIndex, out training);
            List<GMObject> changed = new List<GMObject>();
            if (training != null)
                lock (stateLock)
                {
                    if (training.finish == null)
                        reply.result = (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_ISNOTINCD;
                    else if (!TakeItems(role, SoulStone, (int)BagType.BT_Consumable, TrainingStones, changed))
                        reply.result = (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_STONENOTENOUGH;
                    else
                    {
                        training.finish.Dispose();
                        training.finish = null;
                        training.level++;
                        training.cooldownEnd = System.DateTime.MinValue;
                        reply.result = (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_CDTOZERO_SUCCESS;
                    }
                }
            foreach (GMObject obj in changed)
                session.Send(GameMessage.GM_PACK_NOTIFY, obj);
            if (reply.result == (int)IntensifyAttributeResult.INTENSIFYATTRIBUTE_CDTOZERO_SUCCESS)
                SendFightData(session, role);
            session.Send(GameMessage.GM_IntensifyAttribute_CDToZero_Return, reply);
        }
    }
}
