/*
 * Window type whose OnDestroy override only calls the GTWindow base version.
 */
using ZalveFen;

public class FTWindowInformationSource : GTWindow
{
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
