/// <summary>
/// A dark band fades in across the middle of the screen with the text in it.
/// </summary>
public class DialogeMiddleBlack : DialogeAbstract
{
    public DialogeMiddleBlack(FTTRigger.Attribute.dialoge_type type) : base(type)
    {
    }

    public override string GetResourcePath()
    {
        return "ui/story_dialoge/ui_middleblack";
    }

    public override string[] GetTweenerPath()
    {
        return new string[] { "Camera/Panel_Middle/Anchor/Background" };
    }

    public override string GetRoleTexturePath()
    {
        return "Camera/Panel_Middle/Anchor/Background/Texture (role)";
    }

    public override string GetLabelPath()
    {
        return "Camera/Panel_Middle/Anchor/Background/Label";
    }
}
