/// <summary>
/// Says where a kind of scene XML file lies: the whole scene, its triggers, or its lights.
/// </summary>
public abstract class FTSceneXmlAbstruct
{
    protected FTGameScene.InputXmlType m_xml_type;

    public FTSceneXmlAbstruct(FTGameScene.InputXmlType xml_type)
    {
        m_xml_type = xml_type;
    }

    public abstract string GetXmlPath();

    public virtual string GetXmlName(string name)
    {
        return name;
    }
}
