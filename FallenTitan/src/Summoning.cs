using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

/// <summary>
/// A role another role calls up for a while: it fights on its summoner's side, and the one who
/// controls it sends it away when its time is over (0 means it stays).
/// </summary>
public class Summoning : Character
{
    private int m_Id = 0;
    private int m_SummonerId = 0;
    private int m_SummonerType = 0;
    private float m_KeepTime = 0f;
    private float m_BeginTime = 0f;

    public void initMono()
    {
        base.initMono(GTSceneManager.LAYER.SUMMONING, CharacterType.CT_Summoning);
    }

    public override int id
    {
        get
        {
            return m_Id;
        }
    }

    /// <summary>
    /// The role that called it up, or null once that one has left.
    /// </summary>
    public Character summoner
    {
        get
        {
            return FTCharacterManager.GetManager().getCharacter(new CharacterKey(m_SummonerId, m_SummonerType));
        }
    }

    /// <summary>
    /// Seconds since it came.
    /// </summary>
    public float existTime
    {
        get
        {
            return Time.time - m_BeginTime;
        }
    }

    protected override void parseData(GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_Id = data.id;
        m_TypeId = data.typeId;
        m_SummonerId = data.summonerId;
        m_SummonerType = data.summonerType;
        m_KeepTime = data.existsTime;
        m_BeginTime = Time.time;
    }

    protected override void Update()
    {
        if (obj == null)
        {
            return;
        }
        base.Update();
        if (controling && m_KeepTime > 0 && !pIsDie && existTime >= m_KeepTime)
        {
            gotoDie(true);
        }
    }
}
