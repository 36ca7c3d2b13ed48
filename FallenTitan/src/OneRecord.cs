/// <summary>
/// One voice clip of the chat: its id, length in seconds and data once read from the server.
/// </summary>
public class OneRecord
{
    public int recordId;
    public int second;
    public bool is_tell_sever;
    public byte[] data;
}
