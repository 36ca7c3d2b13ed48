/*
 * Links the owner's hits to a group of other characters chosen by type id. It reads the list of
 * type ids and an amount from the table. At the start of the buff it collects every current
 * character with a listed type, and afterwards it adds newly created ones too. Each time the owner
 * is attacked, every collected character takes an attack of its own of that amount. Characters
 * that die are dropped from the group, and all event hooks are removed at the end.
 */
using System.Collections.Generic;
using FallenTitan;
class BuffCommonAddBlood : BuffEffect
{
    /// <summary>
    /// Flat value, or a percentage of the character's enHP when m_Type is 1.
    /// </summary>
    int m_AddBlood;
    int m_Type;
    /// <summary>
    /// Distinct, non-zero type ids taken from the comma-separated propertyid column.
    /// </summary>
    List<int> m_CommonId = new List<int>();
    /// <summary>
    /// Characters now linked to the owner. Entries are added by initCommonRole and onRoleCreate and
    /// removed by onRoleDie.
    /// </summary>
    List<Character> m_CommonRole = new List<Character>();
    public BuffCommonAddBlood()
    {

    }

    protected override void parseParam(localItem tableData)
    {
        base.parseParam(tableData);
        string commonId = tableData.getByColumnName("propertyid", "0");
        // The column is a comma-separated list, such as "12,0,12,7", which gives m_CommonId {12,
        // 7}. Each entry must parse as an integer, because Convert.ToInt32 throws on blank or
        // non-numeric text.
        string[] ids = commonId.Split(new string[] { "," }, System.StringSplitOptions.None);
        foreach (string ss in ids)
        {
            int tid = System.Convert.ToInt32(ss);
            // A 0 entry, which is also the column's default when it is missing, adds no id.
            if (tid != 0)
            {
                if (!m_CommonId.Contains(tid))
                {
                    m_CommonId.Add(tid);
                }
            }
        }
        m_AddBlood = System.Convert.ToInt32(tableData.getByColumnName("propertyvalue", "0"));
        m_Type = tableData.getByColumnName("propertytype", 0);
    }


    /// <summary>
    /// Scans existing characters before it subscribes to RoleCreate, so characters present now and
    /// characters created later both end up in m_CommonRole.
    /// </summary>
    public override void onBuffBegin()
    {
        base.onBuffBegin();
        FTCharacterManager.GetManager().foreachCharacter(initCommonRole, null);

        ClientEvent.singleton().registerEvent(EventId.BeAttack, onBeattack);
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
    }

    public override void onBuffEnd()
    {
        ClientEvent.singleton().unregisterEvent(EventId.BeAttack, onBeattack);
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
        base.onBuffEnd();
    }

    /// <summary>
    /// Runs on every BeAttack event and only acts when the character hit is the owner.
    /// </summary>
    void onBeattack(EventId eveId, EventBase data)
    {
        if (data.ch != m_Owner)
        {
            return;
        }
        foreach (Character ch in m_CommonRole)
        {
            postAttack attack = new postAttack();
            attack.hitMotion = CharacterCommand.CC_None;
            // With type 1 and a value of 10, a character with enHP 500 gets baseDamage (int)(500 *
            // 10 / 100f) = 50. With any other type it gets 10 whatever its HP.
            if (m_Type == 1)
            {
                attack.baseDamage = (int)(ch.getAttri(FightAttribute.enHP) * m_AddBlood / 100f);
            }
            else
            {
                attack.baseDamage = m_AddBlood;
            }
            // The linked character is passed as both attacker and target, so the hit is applied to
            // itself with no hit motion.
            ch.beAttack(ch, attack, ch.obj);
        }
    }

    /// <summary>
    /// A new character joins the group at most once, on the first id that matches, and is then
    /// subscribed for its RoleDie event.
    /// </summary>
    void onRoleCreate(EventId eveId, EventBase data)
    {
        foreach (int root in m_CommonId)
        {
            if (data.ch.typeId == root)
            {
                m_CommonRole.Add(data.ch);
                ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie, data.ch);
                return;
            }
        }
    }

    /// <summary>
    /// Drops the dead character from the group. The break after Remove is needed, because going on
    /// with the foreach over a changed list throws.
    /// </summary>
    void onRoleDie(EventId eveId, EventBase data)
    {
        foreach (Character ch in m_CommonRole)
        {
            if (data.ch == ch)
            {
                m_CommonRole.Remove(ch);
                break;
            }
        }
    }

    /// <summary>
    /// Callback for foreachCharacter at buff start. The return after Add keeps a character from
    /// being added twice, even if its type were listed twice.
    /// </summary>
    void initCommonRole(Character ch, object data)
    {
        foreach (int root in m_CommonId)
        {
            if (ch.typeId == root)
            {
                m_CommonRole.Add(ch);
                return;
            }
        }
    }
}
