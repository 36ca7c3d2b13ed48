using UnityEngine;

/// <summary>
/// A bag item offered for linking in the chat: the item's gmid and type.
/// </summary>
public class ChatGoods_Button : MonoBehaviour
{
    public long GM_Id;
    public uint type_Id;
}
