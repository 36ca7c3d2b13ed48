/// <summary>
/// An item link put into the chat input: where its text stands and which item it names.
/// </summary>
public class GoodsDetail
{
    public int star;
    public int end;
    public int length;
    public string m_name;
    public string s_color;
    public uint typeId;
    public long GMId;
}
