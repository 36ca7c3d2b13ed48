/// <summary>
/// 减速效果
/// </summary>
class JianSuEff : BuffEffect
{
    /// <summary>
    /// Carries no behaviour of its own beyond BuffEffect.
    /// </summary>
    public JianSuEff() : base()
    {             
    }
} //! class JianSuEff : BuffEffect
