using UnityEngine;

/// <summary>
/// A layout of the story dialogue window: which prefab it opens and where in it the tweens, the
/// speaker's portrait and the text stand.
/// </summary>
public abstract class DialogeAbstract
{
    public FTTRigger.Attribute.dialoge_type m_dialoge_type;

    protected DialogeAbstract(FTTRigger.Attribute.dialoge_type type)
    {
        m_dialoge_type = type;
    }

    public abstract string GetResourcePath();

    /// <summary>
    /// The parts that slide in when the window opens and out when it closes; the first one
    /// tells when the opening is done.
    /// </summary>
    public abstract string[] GetTweenerPath();

    public abstract string GetRoleTexturePath();

    public abstract string GetLabelPath();

    /// <summary>
    /// Sets how wide a line of text may run before the layout shows it.
    /// </summary>
    public virtual void ChangeLabelLength(Transform root)
    {
    }
}
