/// <summary>
/// A holy mark as its windows and effects show it: the bag item, its bless data, colour and
/// property, and the result of the last action on it.
/// </summary>
public class BlessInfo
{
    public BagObject bag_obj;
    public CBlessData bless_data;
    public int typeid;
    public int color;
    public int propertyindex;
    public int level;
    public int exp;
    public int result;
}
