using UnityEngine;

/// <summary>
/// The screen in pixels: its size when the game started, its width now, and how many pixels one
/// unit of the interface takes (the interface is laid out 640 units high).
/// </summary>
public class FTScreen
{
    private const float DesignHeight = 640f;

    public static readonly int StartWidth = Screen.width;
    public static readonly int StartHeight = Screen.height;

    public static int Width
    {
        get { return Screen.width; }
    }

    public static float FTAspect
    {
        get { return StartHeight / DesignHeight; }
    }
}
