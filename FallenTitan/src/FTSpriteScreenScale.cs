using UnityEngine;

/// <summary>
/// Scales a sprite made pixel perfect by the screen scale, as the window fonts are scaled.
/// </summary>
public class FTSpriteScreenScale : MonoBehaviour
{
    void Start()
    {
        transform.localScale = transform.localScale * FTSceneManager.screenScale;
    }
}
