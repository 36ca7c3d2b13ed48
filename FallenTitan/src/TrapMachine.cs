using FallenTitan;
using ZalveFen;

/// <summary>
/// A machine of the trap and guard battles: towers, traps and the object the players defend.
/// </summary>
public class TrapMachine : Character
{
    private int m_Id = 0;

    /// <summary>
    /// The defended objects of the wave battles have these type ids.
    /// </summary>
    public static bool isLarful(int typeId)
    {
        return typeId >= 1900001 && typeId <= 1900005;
    }

    public void initMono(int typeId)
    {
        base.initMono(GTSceneManager.LAYER.MONSTER, CharacterType.CT_Machine);
        m_TypeId = typeId;
    }

    protected override void parseData(PBMessage.GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_Id = data.id;
    }

    public override int id
    {
        get
        {
            return m_Id;
        }
    }
}
