/*
 * Holds an item ID and two integer counts, with no behavior.
 */
using UnityEngine;

public class materialStruct
{
    public int itemID;
    public int itemNum;
    /// <summary>
    /// 持有该物品的数量
    /// </summary>
    public int ownNum;
}
