using System.Collections.Generic;

/// <summary>
/// A hit check whose only target is its owner, for skills that act on the one who casts them.
/// </summary>
class SelfHitJudge : HitJudge
{
    Character m_Owner = null;

    public SelfHitJudge(HitDelegate hitDelegate, Character owner)
        : base(hitDelegate)
    {
        m_Owner = owner;
    }

    protected override void getHitRole(List<Character> chs)
    {
        if (!m_IsActive || m_Owner == null)
        {
            return;
        }
        chs.Add(m_Owner);
    }
}
