using System.Collections.Generic;

/// <summary>
/// One item that can be composed from plundered pieces: the item made, the pieces it needs and
/// the piece the player is looking at.
/// </summary>
public class ComposeItemInfo
{
    public int composeID;
    public int composeItemID;
    public int composeItemNum;
    public List<materialStruct> struffItems = new List<materialStruct>();
    public int checkStuffID;
    public bool needRob;
}
