using FallenTitan;
using PBMessage;

/// <summary>
/// Tells the buff bar about the local player's buffs: it asks the server for all of them once,
/// and passes on each buff the player gains or loses.
/// </summary>
public class PlayerBuffModel : BaseModel
{
    public PlayerBuffModel()
        : base(Model_Type.Model_PlayerBuff)
    {
    }

    void requestPlayerBuff()
    {
        FTClientManager.GetManager().SendMessageEmpty(GameMessage.GM_REQUEST_ALL_BUFF);
    }

    private static bool isLocalPlayer(GM_Buff pack)
    {
        FTPlayerLocal local = FTPlayerLocal.Instance();
        return pack.roleID == (uint)local.id && pack.roleType == (uint)local.type;
    }

    public void notifyAddBuff(GM_Buff pack)
    {
        if (!isLocalPlayer(pack))
        {
            return;
        }
        PlayerBuffManage.GetInterface().AddPlayerBuff(pack.buffId, pack.existTime);
        updateView("notifyAddBuff");
    }

    public void notifyRemoveBuff(GM_Buff pack)
    {
        if (!isLocalPlayer(pack))
        {
            return;
        }
        updateView("notifyRemoveBuff", pack.buffId);
    }
}
