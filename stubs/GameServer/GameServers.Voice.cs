// Stands in for the voice (chat) server: it keeps each voice clip a role sends, tells every role
// in the game of it, and hands its samples to whoever reads it.
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // The samples of each clip kept, by its id.
        readonly Dictionary<int, byte[]> voiceClips = new Dictionary<int, byte[]>();
        // What each voice connection said of the clip whose samples follow.
        readonly Dictionary<Session, GM_SendAudio> voiceToCome = new Dictionary<Session, GM_SendAudio>();
        int nextVoiceId = 1;

        void SendVoice(Session session, GTNetPacket packet)
        {
            GM_SendAudio request = Session.Read<GM_SendAudio>(packet);
            lock (stateLock)
                voiceToCome[session] = request;
        }

        // The samples follow the role's id and area id (4 bytes each, as the client lays them):
        // the clip is kept under a new id and every role in the game is told of it on the logic
        // connection, its sender too.
        void SendVoiceContent(Session session, GTNetPacket packet)
        {
            byte[] body = Session.Body(packet);
            GM_SendAudio said;
            GM_GetAudio told = new GM_GetAudio();
            lock (stateLock)
            {
                if (body.Length <= 8 || !voiceToCome.Remove(session, out said))
                    return;
                byte[] samples = new byte[body.Length - 8];
                Array.Copy(body, 8, samples, 0, samples.Length);
                told.audioGmid = nextVoiceId++;
                voiceClips[told.audioGmid] = samples;
            }
            told.channel = said.channel;
            told.vip = said.vip;
            told.sendid = BitConverter.ToInt32(body, 0);
            told.sendname = said.sendname;
            told.recvname = said.receName;
            told.audioInfo = said.audioInfo;
            told.audioSecond = said.audioSecond;
            Logic.SendToAll(GameMessage.GM_SEND_AUDIO_RETURN, told);
        }

        // The clip's samples as they were sent; a clip the server does not keep gets no reply.
        void ReadVoice(Session session, GTNetPacket packet)
        {
            GM_ReadAudio request = Session.Read<GM_ReadAudio>(packet);
            byte[] samples;
            lock (stateLock)
                if (!voiceClips.TryGetValue(request.audioGmid, out samples))
                    return;
            session.SendBody(GameMessage.GM_READ_AUDIO_RETURN, samples);
        }
    }
}
