/// <summary>
/// 干电效果
/// </summary>
class GanDianEff : BuffEffect
{
    /// <summary>
    /// Carries no behaviour of its own beyond BuffEffect.
    /// </summary>
    public GanDianEff() : base()
    {
    }
} //! class GanDianEff : BuffEffect
