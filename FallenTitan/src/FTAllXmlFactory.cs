/// <summary>
/// The scene XML itself, under "text/scene xml/".
/// </summary>
public class FTAllXmlFactory : FTSceneXmlAbstruct
{
    public FTAllXmlFactory(FTGameScene.InputXmlType xml_type)
        : base(xml_type)
    {
    }

    public override string GetXmlPath()
    {
        return "text/scene xml/";
    }
}
