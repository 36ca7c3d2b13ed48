/// <summary>
/// 沉默效果， 沉默后角色无法释放技能
/// </summary>
class SilenceEff : BuffEffect
{
    public SilenceEff() : base()
    {
    }

    public override void onBuffBegin()
    {
        base.onBuffBegin();

        // Keyed by class name and hash code, so onBuffEnd removes exactly this instance's silence
        // entry.
        m_Owner.addBodyState(BodyState.BS_Silence,"SilenceEff" + GetHashCode());      
    }

    public override void onBuffEnd()
    {
        m_Owner.removeBodyState(BodyState.BS_Silence, "SilenceEff" + GetHashCode());

        base.onBuffEnd();
    }
}
