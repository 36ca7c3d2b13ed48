// Stands in for the logic server's story dungeons: the chapters' copies the role may enter, and the
// way into a copy (the copy's battle server, then the copy's scene with the role in it).
using PBMessage;
using ZalveFen;

namespace GameServer
{
    public partial class GameServers
    {
        // Chapter 1's copies (copychoose.txt, type_copy): a new role may enter the first, in its
        // normal and hard difficulty, and has no stars yet; the others open with stars.
        static readonly int[] chapterCopies = { 1101, 1102, 1103 };
        const int difficulties = 3;
        const int openDifficulties = 2;

        void FBSectionInfo(Session session, GTNetPacket packet)
        {
            GM_FBSection_OpenResult reply = new GM_FBSection_OpenResult();
            reply.curChapter = 1;
            foreach (int copy in chapterCopies)
            {
                GM_FBSection_Info info = new GM_FBSection_Info();
                info.copyID = copy;
                info.canEnter = copy == chapterCopies[0] ? 1 : 0;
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
    }
}
