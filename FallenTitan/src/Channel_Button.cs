using UnityEngine;

/// <summary>
/// The tab of a chat channel: which channel it stands for.
/// </summary>
public class Channel_Button : MonoBehaviour
{
    public ChannelType channelType;
}
