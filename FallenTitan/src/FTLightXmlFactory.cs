/// <summary>
/// The light settings of a scene, in a file of the scene's name under "text/light xml/".
/// </summary>
public class FTLightXmlFactory : FTSceneXmlAbstruct
{
    public FTLightXmlFactory(FTGameScene.InputXmlType xml_type)
        : base(xml_type)
    {
    }

    public override string GetXmlPath()
    {
        return "text/light xml/";
    }
}
