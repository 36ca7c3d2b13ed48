/// <summary>
/// The speaker's portrait slides in at the side and the text stands beside it on the right.
/// </summary>
public class DialogeLeftRight : DialogeAbstract
{
    public DialogeLeftRight(FTTRigger.Attribute.dialoge_type type) : base(type)
    {
    }

    public override string GetResourcePath()
    {
        return "ui/story_dialoge/ui_leftright";
    }

    public override string[] GetTweenerPath()
    {
        return new string[] { "Camera/Panel_UpDown/AnchorRight/Background", "Camera/Panel_UpDown/AnchorLeft/Background" };
    }

    public override string GetRoleTexturePath()
    {
        return "Camera/Panel_UpDown/AnchorLeft/Background/Texture (role)";
    }

    public override string GetLabelPath()
    {
        return "Camera/Panel_UpDown/AnchorRight/Background/Label";
    }
}
