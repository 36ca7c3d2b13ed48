/// <summary>
/// Receives the text a coroutine reads, e.g. FTSceneBuild.GetSceneBase.
/// </summary>
public class StringHolder
{
    public string str;
}
