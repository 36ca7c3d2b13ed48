/*
 * Plain data holders for player records. A shared base holds the id, name, profession, level and
 * login fields, and a friend record and a Kakao friend record extend it. The Kakao account records
 * stand alone. KakaoAccount creates its game-data list on the first AddGameData call, so GameData
 * stays null until then.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerBaseInfo
{
    public int playerid;
    public string name;
    public int profession;
    public int level;

    public int online_flag;
    public int onArea;
    public string lastLoginTime;
}

public class FriendData : PlayerBaseInfo
{
    public int title;
    public int experience;
    public int pvplevel;
    public int isvip;
    public int fight;
    public int dungeon_flag;
}

public class KakaoFriendData : PlayerBaseInfo
{
    public string userKey;
    public int fight;
}

public class KakaoAccount
{
    public string userKey;
    public string nickname;
    public string profileImageUrl;

    List<KakaoFriendData> gameData;

    public List<KakaoFriendData> GameData
    {
        get { return gameData; }
    }

    public void AddGameData(KakaoFriendData data)
    {
        if (gameData == null)
        {
            gameData = new List<KakaoFriendData>();
        }
        gameData.Add(data);
    }
}

public class UnInstallKakaoAccount
{
    public string userKey;
    public string nickname;
    public string profileImageUrl;

    public string messageUserKey;
    public int inviteState;
}
