/*
 * Delegates that pass team or guild detail strings, and the kinds of requested data.
 */
using UnityEngine;

public delegate void SendTeamDetail(string detail);
public delegate void SendGuildDetail(string detail);

public enum RequestDataType
{
    enFullInfo,
    enFriendInfo,
    enBlackInfo,
    enEquipInfo,
    enPetInfo,
}
