using UnityEngine;

/// <summary>
/// Bars slide in at the top and bottom of the screen and the text runs in the bottom bar; with a
/// role, the speaker's portrait stands beside it and the line is shorter.
/// </summary>
public class DialogeUpDown : DialogeAbstract
{
    private const int LineWidth = 900;
    private const int LineWidthWithRole = 640;

    public DialogeUpDown(FTTRigger.Attribute.dialoge_type type) : base(type)
    {
    }

    public override string GetResourcePath()
    {
        return "ui/story_dialoge/ui_updown";
    }

    public override string[] GetTweenerPath()
    {
        return new string[] { "Camera/Panel_UpDown/AnchorTop/Background", "Camera/Panel_UpDown/AnchorBottom/Background" };
    }

    public override string GetRoleTexturePath()
    {
        return "Camera/Panel_UpDown/AnchorBottom/Background/Texture (role)";
    }

    public override string GetLabelPath()
    {
        return "Camera/Panel_UpDown/AnchorBottom/Background/Label";
    }

    public override void ChangeLabelLength(Transform root)
    {
        Transform label = root.Find(GetLabelPath());
        if (label == null)
        {
            return;
        }
        UILabel ui_label = label.GetComponent<UILabel>();
        if (ui_label != null)
        {
            ui_label.lineWidth = m_dialoge_type == FTTRigger.Attribute.dialoge_type.DialogeUpDownWhithRole ? LineWidthWithRole : LineWidth;
        }
    }
}
