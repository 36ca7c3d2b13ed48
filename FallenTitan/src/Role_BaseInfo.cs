/*
 * Holds the local role's figures for the rest of the client to read. initdata fills them from the
 * login message first: the named fields by hand, then the fight attributes by walking the
 * message's protobuf field tags. After that, ForChangeValue updates one named field for each
 * common change notify. CompareFightData and ChangeValueForFightAttribute overwrite entries of the
 * fight attribute array.
 */
using System.Reflection;
using PBMessage;
using ProtoBuf;

/// <summary>
/// The local role's base data: as GM_CheckRoleInfo brings it at login, then changed one property
/// at a time by the common change notifies, and its fight attributes by the fight data notifies.
/// </summary>
public class Role_BaseInfo
{
    /// <summary>
    /// Property ids of the common change notifies: the field number in GM_CheckRoleInfo less 2.
    /// </summary>
    private const int PropertyLevel = 2;
    private const int PropertyHpFull = 3;
    private const int PropertyHpNow = 4;
    private const int PropertyMpFull = 6;
    private const int PropertyMpNow = 7;
    private const int PropertyTiredValue = 9;
    private const int PropertyPrestige = 11;
    private const int PropertyFightValue = 13;
    private const int PropertyMoney = 15;
    private const int PropertyGold = 16;
    private const int PropertyExp = 18;
    private const int PropertyPet = 21;
    private const int PropertyGangRich = 23;

    /// <summary>
    /// The fight attributes stand in GM_CheckRoleInfo from field 50 on, in FightAttribute order
    /// from enHP.
    /// </summary>
    private const int FirstFightField = 50;

    public int m_RoleID;
    public string m_Name = string.Empty;
    public int m_profession;
    public int m_Level;
    public int m_hp;
    public int m_hpfull;
    public int m_hpnow;
    public int m_mpfull;
    public int m_mpnow;
    public int m_tiredValue;
    public int m_prestige;
    public int m_fightvalue;
    public uint m_topFightLevel;
    public int m_gold;
    public long diamond;
    public long m_exp;
    public long m_pet;
    public int m_gangrich;
    public float m_playerposx;
    public float m_playerposy;

    /// <summary>
    /// Indexed by FightAttribute value, so there is one slot for each attribute below
    /// enMaxAttribute.
    /// </summary>
    private int[] m_fight_data = new int[(int)FightAttribute.enMaxAttribute];

    public void initdata(GM_CheckRoleInfo info)
    {
        m_RoleID = info.id;
        m_Name = info.name;
        m_profession = info.profession;
        m_Level = info.level;
        m_hpfull = info.hpfull;
        m_hpnow = info.hpnow;
        m_mpfull = info.mpfull;
        m_mpnow = info.mpnow;
        m_tiredValue = info.tiredvalue;
        m_prestige = info.prestige;
        m_fightvalue = info.fightvalue;
        // info.money goes to m_gold and info.gold goes to diamond; ForChangeValue keeps the same
        // pairing through PropertyMoney and PropertyGold.
        m_gold = (int)info.money;
        diamond = info.gold;
        m_exp = info.exp;
        m_pet = info.pet;
        m_gangrich = info.gang_rich;
        m_hp = info.hp;

        // Reflection finds the fight attributes by field tag rather than by name, so each int
        // field tagged 50 or higher fills a slot without a line of its own here.
        foreach (PropertyInfo property in typeof(GM_CheckRoleInfo).GetProperties())
        {
            ProtoMemberAttribute member = (ProtoMemberAttribute)System.Attribute.GetCustomAttribute(property, typeof(ProtoMemberAttribute));
            if (member == null || member.Tag < FirstFightField)
            {
                continue;
            }
            // Tag 50 lands on enHP, and tag 53 lands three slots after enHP.
            int index = member.Tag - FirstFightField + (int)FightAttribute.enHP;
            // Tags that would index past the array, and properties that are not int, are skipped,
            // so extra message fields cannot overflow m_fight_data.
            if (index < m_fight_data.Length && property.PropertyType == typeof(int))
            {
                m_fight_data[index] = (int)property.GetValue(info, null);
            }
        }
    }

    public void ForChangeValue(int property, float value)
    {
        // The cast to long truncates toward zero, so 3.9 is stored as 3 and -3.9 as -3.
        ForChangeValue(property, (long)value);
    }

    public void ForChangeValue(int property, long value)
    {
        // Ids with no case leave every field unchanged; m_hp, m_topFightLevel and the position
        // fields are never touched here.
        switch (property)
        {
            case PropertyLevel: m_Level = (int)value; break;
            case PropertyHpFull: m_hpfull = (int)value; break;
            case PropertyHpNow: m_hpnow = (int)value; break;
            case PropertyMpFull: m_mpfull = (int)value; break;
            case PropertyMpNow: m_mpnow = (int)value; break;
            case PropertyTiredValue: m_tiredValue = (int)value; break;
            case PropertyPrestige: m_prestige = (int)value; break;
            case PropertyFightValue: m_fightvalue = (int)value; break;
            case PropertyMoney: m_gold = (int)value; break;
            case PropertyGold: diamond = value; break;
            case PropertyExp: m_exp = value; break;
            case PropertyPet: m_pet = value; break;
            case PropertyGangRich: m_gangrich = (int)value; break;
        }
    }

    public int GetLocalFightData(FightAttribute attribute)
    {
        // The attribute must be below enMaxAttribute, or the array index throws.
        return m_fight_data[(int)attribute];
    }

    public void ChangeValueForFightAttribute(FightAttribute attribute, int value)
    {
        m_fight_data[(int)attribute] = value;
    }

    /// <summary>
    /// Takes the new fight attributes; with show, each one that changed floats its difference
    /// above the player when the fight interface is up.
    /// </summary>
    public void CompareFightData(GM_FightDataChangeNotify notify, bool show)
    {
        foreach (GM_FightDataChangeItem item in notify.changeitems)
        {
            // item.property is used directly as the array index, and the old value is read before
            // it is overwritten so the difference can be shown. For example, an old value of 100
            // and a new value of 130 pass 30 to showAttriChange.
            int old_value = m_fight_data[item.property];
            m_fight_data[item.property] = item.changevalue;
            // The stored value changes whether or not anything is shown; the float needs show, an
            // actual change and an existing FightSceneUI.
            if (show && old_value != item.changevalue && FightSceneUI.singleton() != null)
            {
                FightSceneUI.singleton().showAttriChange(item.property, item.changevalue - old_value);
            }
        }
    }
}
