/// <summary>
/// One chat line as it is handed to the chat channels: the channel it came on (Id), the channel
/// that shows it (DisplayId), its text and sender.
/// </summary>
public class OneChatMessage
{
    public ChannelType Id;
    public ChannelType DisplayId;
    public int itemId;
    public int kind;
    public string message = string.Empty;
    public bool is_new;
    public bool is_system;
    public bool is_vip;
    public int vip_grade;
    public bool is_private;
    public string private_name = string.Empty;
    public string send_Name = string.Empty;
    public int roleId;
    public int rece_roleId;
    public OneRecord m_record;
}
