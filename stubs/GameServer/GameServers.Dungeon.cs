// Stands in for the logic server's story dungeons: the chapters' copies the role may enter, and the
// way into a copy (the copy's battle server, then the copy's scene with the role in it).
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Chapter 1's copies (copychoose.txt, type_copy): a new role may enter the first, in its
        // normal and hard difficulty, with the stars it has won (none for a new role); the others stay closed.
        static readonly int[] chapterCopies = { 1101, 1102, 1103 };
        const int difficulties = 3;
        const int openDifficulties = 2;
        const int copyLocked = 5;
        // The player class type ids start at 1000000 in profession order (FallenTitan.Player.profession).
        const int playerTypeIds = 1000000;

        void FBSectionInfo(Session session, GTNetPacket packet)
        {
            GM_FBSection_OpenResult reply = new GM_FBSection_OpenResult();
            reply.curChapter = 1;
            Role role = SessionRole(session);
            lock (stateLock)
                reply.starNum = ChapterStars(role);
            foreach (int copy in chapterCopies)
            {
                GM_FBSection_Info info = new GM_FBSection_Info();
                info.copyID = copy;
                info.canEnter = copy == chapterCopies[0] ? 1 : 0;
                lock (stateLock)
                    info.starNum = CopyStars(role, copy);
                for (int difficulty = 0; difficulty < difficulties; difficulty++)
                {
                    GM_FBSection_Difficulty state = new GM_FBSection_Difficulty();
                    state.dif = difficulty;
                    state.isUnlock = info.canEnter == 1 && difficulty < openDifficulties ? 1 : 0;
                    info.info.Add(state);
                }
                reply.sectionInfo.Add(info);
            }
            session.Send(GameMessage.GM_FBSECTION_INFO_RETURN, reply);
        }

        // Result 0 (CR_OK) for a copy the role may enter, with the battle server that holds it;
        // 5 (the prompt "dungeon ret 5": not unlocked) for the others.
        void PVEBattle(Session session, GTNetPacket packet)
        {
            GM_BattlePVE_Request request = Session.Read<GM_BattlePVE_Request>(packet);
            GM_BattleFBServerInfo reply = new GM_BattleFBServerInfo();
            reply.result = request.PVESceneID == chapterCopies[0] && request.hardlevel < openDifficulties ? (int)CommonResult.CR_OK : copyLocked;
            reply.FBID = (uint)request.PVESceneID;
            reply.FBServerID = 1;
            reply.hardlevel = (uint)request.hardlevel;
            lock (stateLock)
                copyDifficulty[session.roleId] = request.hardlevel;
            session.Send(GameMessage.GM_FBSERVERINFO_RETURN, reply);
        }

        // The role enters the copy's scene, alone, in the copy's battle, and comes into sight there;
        // a copy the server sent it into with others (GameServers.SharedCopy.cs) takes that copy's
        // battle type and side, and the others there see it.
        void LoginFB(Session session, GTNetPacket packet)
        {
            GM_LoginFBServer request = Session.Read<GM_LoginFBServer>(packet);
            Role role = SessionRole(session);
            SharedCopy shared = TakeSharedCopy(session.roleId);
            GM_LoginFBServerResult reply = new GM_LoginFBServerResult();
            reply.fbtypeID = request.FBID;
            reply.fbid = request.FBID;
            reply.fbserverid = 1;
            reply.battletype = (uint)(shared != null ? shared.type : request.FBID == arenaScene ? BATTLETYPE.BATTLE_JJC : request.FBID == duelScene ? BATTLETYPE.BATTLE_TOPFIGHT : CopyBattle((int)request.FBID));
            if (role == null)
            {
                reply.result = 1;
                session.Send(GameMessage.GM_LOGINFB_RETURN, reply);
                return;
            }
            GM_NetRoleAction myself = new GM_NetRoleAction();
            myself.id = role.id;
            myself.type = (int)CharacterType.CT_Player;
            myself.sceneID = (int)request.FBID;
            myself.fbid = request.FBID;
            myself.name = role.name;
            myself.professionalid = (uint)role.profession;
            myself.hp = myself.hpnow = RoleFight(role).maxHp;
            reply.m_myself.Add(myself);
            session.Send(GameMessage.GM_LOGINFB_RETURN, reply);
            Leave(session);
            // The role itself comes into sight in the copy, as in the city, with its health for the fight.
            GM_RoleEntryInfo entry = new GM_RoleEntryInfo();
            entry.id = role.id;
            entry.name = role.name;
            entry.type = (int)CharacterType.CT_Player;
            entry.typeId = playerTypeIds + role.profession;
            entry.sceneID = (int)request.FBID;
            entry.fashionInfo.AddRange(new int[4]);
            entry.fullInfo.Add(RoleFight(role));
            if (shared != null)
                entry.fullInfo[0].camps = shared.side;
            GM_EnterScene sight = new GM_EnterScene();
            sight.entryInfo.Add(entry);
            session.Send(GameMessage.GM_NOTIFY_ROLE_SIGHT_APPEND, sight);
            StartBattle(session, role, (int)request.FBID);
            if (shared != null)
            {
                SessionBattle(session).killed = shared.killed;
                Appear(session, entry);
                // A team in a guild or devil copy fights one wave: the first member's there.
                Battle mate = shared.type == BATTLETYPE.BATTLE_GANGFB || shared.type == BATTLETYPE.BATTLE_DEVILS ? InSightOf(session, one => { }).ConvertAll(SessionBattle).Find(one => one?.copy == request.FBID) : null;
                if (mate != null)
                    lock (stateLock)
                        SessionBattle(session).monsters = mate.monsters;
            }
            if (request.FBID == arenaScene)
                StartArenaFight(session, role);
        }
    }
}
