/// <summary>
/// The triggers of a scene, in a file of the scene's name under "text/trigger xml/".
/// </summary>
public class FTTriggerXmlFactory : FTSceneXmlAbstruct
{
    public FTTriggerXmlFactory(FTGameScene.InputXmlType xml_type)
        : base(xml_type)
    {
    }

    public override string GetXmlPath()
    {
        return "text/trigger xml/";
    }
}
