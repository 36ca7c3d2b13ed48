using UnityEngine;

/// <summary>
/// The one-line chat view of the main screen; holds the message it shows.
/// </summary>
public class OneChatImage : MonoBehaviour
{
    public OneMessage oneMessge;
}
