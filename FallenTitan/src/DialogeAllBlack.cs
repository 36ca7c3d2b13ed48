/// <summary>
/// The whole screen goes dark and the text stands in its middle.
/// </summary>
public class DialogeAllBlack : DialogeAbstract
{
    public DialogeAllBlack(FTTRigger.Attribute.dialoge_type type) : base(type)
    {
    }

    public override string GetResourcePath()
    {
        return "ui/story_dialoge/ui_allblack";
    }

    public override string[] GetTweenerPath()
    {
        return new string[] { "Camera/Panel_All/Anchor/Background" };
    }

    public override string GetRoleTexturePath()
    {
        return "Camera/Panel_All/Anchor/Background/Texture (role)";
    }

    public override string GetLabelPath()
    {
        return "Camera/Panel_All/Anchor/Background/Label";
    }
}
