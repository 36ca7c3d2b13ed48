namespace FallenTitan.FTUIBuild
{
    /// <summary>
    /// One entry of the interface prefab list that the window manager keeps.
    /// </summary>
    public class Prefab
    {
    }
}
