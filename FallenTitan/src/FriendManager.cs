/*
 * Keeps the client's in-memory social lists: one dictionary per Friend_layer, each mapping a
 * player id to a FriendData record, plus two string-keyed account tables. Network handlers turn
 * server packs into FriendData and pass them to the Store and UpdateInfoAfter methods, which
 * merge, replace or clear entries in a layer. Views read the data back through GetFriendInfo,
 * GetPlayerDataByID and the count and membership queries. All state lives in one lazily created
 * shared instance, so every caller sees the same lists until ClearAllFriendLayerInfo empties them.
 * Layers dropped by that clear are re-created on demand by the methods that write to them.
 */
using System.Collections.Generic;
using ZalveFen;

public class FriendManager
{
    /// <summary>
    /// Created on the first GetInstance call and kept for the rest of the run;
    /// ClearAllFriendLayerInfo empties its contents but never drops the instance.
    /// </summary>
    private static FriendManager m_friendmanager_instance;

    /// <summary>
    /// The outer key is the list kind and the inner key is the player id, so within one layer an id
    /// appears at most once. The same id may still sit in several layers as separate FriendData
    /// objects.
    /// </summary>
    private Dictionary<Friend_layer, Dictionary<int, FriendData>> m_allfriendinfo;

    /// <summary>
    /// Both account tables are keyed by userKey and stay null until the first AddKakaoInfo or
    /// AddUnPlayKakaoInfo call, so their properties can return null.
    /// </summary>
    private Dictionary<string, KakaoAccount> kakaoAccountDic;
    private Dictionary<string, UnInstallKakaoAccount> unPlayAccountDic;

    /// <summary>
    /// Private, so instances come only from GetInstance. Four layers are pre-created here;
    /// SearchPlayer is not, and StoreSearchPlayerData adds it when first needed.
    /// </summary>
    private FriendManager()
    {
        m_allfriendinfo = new Dictionary<Friend_layer, Dictionary<int, FriendData>>();
        m_allfriendinfo.Add(Friend_layer.MyFriend, new Dictionary<int, FriendData>());
        m_allfriendinfo.Add(Friend_layer.Blacklist, new Dictionary<int, FriendData>());
        m_allfriendinfo.Add(Friend_layer.NearPlayer, new Dictionary<int, FriendData>());
        m_allfriendinfo.Add(Friend_layer.AddPlayerlist, new Dictionary<int, FriendData>());
    }

    /// <summary>
    /// Returns the live dictionary, or null before the first add, so changes made through it go
    /// straight into the manager's state.
    /// </summary>
    public Dictionary<string, KakaoAccount> KakaoAccountDic
    {
        get
        {
            return kakaoAccountDic;
        }
    }

    public Dictionary<string, UnInstallKakaoAccount> UnPlayAccountDic
    {
        get
        {
            return unPlayAccountDic;
        }
    }

    public static FriendManager GetInstance()
    {
        if (m_friendmanager_instance == null)
        {
            m_friendmanager_instance = new FriendManager();
        }
        return m_friendmanager_instance;
    }

    /// <summary>
    /// Scans every layer in dictionary enumeration order and returns the first record whose
    /// playerid matches, or null. Because one id can be stored in several layers, which layer's
    /// copy is returned depends on that order, not on any priority.
    /// </summary>
    public FriendData GetPlayerDataByID(int player_id)
    {
        foreach(KeyValuePair<Friend_layer, Dictionary<int, FriendData>> layerPair in m_allfriendinfo)
        {
            foreach(KeyValuePair<int, FriendData> friendPair in layerPair.Value)
            {
                if(friendPair.Value.playerid == player_id)
                {
                    return friendPair.Value;
                }
            }
        }
        return null;
    }

    //store data with SpecifiedLayer
    public void    StoreDataByLayer(PBMessage.GM_PlayerFriendPack recdata, Friend_layer layer)
    {
        // Any layer, including one removed by ClearAllFriendLayerInfo, is re-created before it is
        // used.
        if(!m_allfriendinfo.ContainsKey(layer))
        {
            Dictionary<int, FriendData> instancemap = new Dictionary<int, FriendData>();
            m_allfriendinfo.Add(layer, instancemap);
        }

        // Merges rather than replaces: entries already in the layer but absent from this pack
        // stay. For example, a layer holding ids 1 and 2 that receives a pack with 2 and 3 ends up
        // with 1, a fresh 2, and 3.
        for(int i = 0; i < recdata.friends.Count; i++)
        {
            PBMessage.GM_Friend friend_struct = recdata.friends[i];
            FriendData p_data = new FriendData();                    
            p_data.playerid = friend_struct.id;
            p_data.title = friend_struct.title;
            p_data.name = friend_struct.name;
            p_data.profession = friend_struct.profession;
            p_data.level = friend_struct.level;
            p_data.experience = friend_struct.experience;
            p_data.pvplevel = friend_struct.pvplevel;
            p_data.fight = friend_struct.fight;
            p_data.online_flag = friend_struct.flag;
            p_data.dungeon_flag = friend_struct.fb;
            p_data.isvip = friend_struct.vip;
            
            // An existing id is removed and re-added with the new record, so the latest copy wins,
            // including when the same id occurs twice in one pack.
            if(!m_allfriendinfo[layer].ContainsKey(p_data.playerid))
            {
                m_allfriendinfo[layer].Add(p_data.playerid, p_data);
            }
            else
            {
                if(m_allfriendinfo[layer].Remove(p_data.playerid))
                    m_allfriendinfo[layer].Add(p_data.playerid, p_data);
            }

            // This check runs after the insert, so a blocked player is briefly added and then
            // removed. It is skipped while the Blacklist layer is missing, as after
            // ClearAllFriendLayerInfo until that layer is re-created.
            if(layer == Friend_layer.NearPlayer)
            {
                // 将此人加入过黑名单依然会出现在附近玩家中，此处会将其删除
                if (m_allfriendinfo.ContainsKey(Friend_layer.Blacklist) && m_allfriendinfo[Friend_layer.Blacklist].ContainsKey(p_data.playerid))
                { // this player has add bacalist
                    m_allfriendinfo[Friend_layer.NearPlayer].Remove(p_data.playerid); // delete it
                }
            }
        }
    }

    /// <summary>
    /// Results from earlier searches are kept; each id in the new list replaces any older record
    /// with the same id.
    /// </summary>
    public void StoreSearchPlayerData(List<PBMessage.GM_Friend> data)
    {
        if (data == null)
        {
            return;
        }

        if(!m_allfriendinfo.ContainsKey(Friend_layer.SearchPlayer))
        {
            Dictionary<int, FriendData> instancemap = new Dictionary<int, FriendData>();
            m_allfriendinfo.Add(Friend_layer.SearchPlayer, instancemap);
        }

        for(int i = 0; i < data.Count; i++)
        {
            PBMessage.GM_Friend friend_struct = data[i];
            FriendData p_data = new FriendData();
            p_data.playerid = friend_struct.id;
            p_data.title = friend_struct.title;
            p_data.name = friend_struct.name;
            p_data.profession = friend_struct.profession;
            p_data.level = friend_struct.level;
            p_data.experience = friend_struct.experience;
            p_data.pvplevel = friend_struct.pvplevel;
            p_data.fight = friend_struct.fight;
            p_data.online_flag = friend_struct.flag;
            p_data.dungeon_flag = friend_struct.fb;
            p_data.isvip = friend_struct.vip;

            if(m_allfriendinfo[Friend_layer.SearchPlayer].ContainsKey(p_data.playerid))
            {
                m_allfriendinfo[Friend_layer.SearchPlayer].Remove(p_data.playerid);
            }

            m_allfriendinfo[Friend_layer.SearchPlayer].Add(p_data.playerid, p_data);          
        }
    }


    /// <summary>
    /// Builds the candidate list for the add-friend window. Unlike StoreDataByLayer, this method
    /// empties the layer first, so only the players in this list remain.
    /// </summary>
    public void StoreAddPlayerData(PBMessage.GM_PlayerDataList pdatalist, Friend_layer layer)
    {
        if(!m_allfriendinfo.ContainsKey(layer))
        {
            Dictionary<int, FriendData> instancemap = new Dictionary<int, FriendData> ();
            m_allfriendinfo.Add (layer, instancemap);
        }

        // 清除原有数据
        m_allfriendinfo[layer].Clear();

        for(int i = 0; i < pdatalist.datalist.Count; i++)
        {            
            PBMessage.GM_PlayerData friend_struct = pdatalist.datalist[i];
            // The player-data pack carries only id, name, profession and level, so the remaining
            // fields are set to 0 explicitly.
            FriendData p_data = new FriendData();
            p_data.playerid = friend_struct.playerid;
            p_data.title = 0;
            p_data.name = friend_struct.name;
            p_data.profession = friend_struct.profession;
            p_data.level = friend_struct.level;
            p_data.experience = 0;
            p_data.pvplevel = 0;
            p_data.fight = 0;
            p_data.online_flag = 0;
            p_data.dungeon_flag = 0;
            p_data.isvip = 0;

            // If the list repeats an id, the first occurrence is kept and later ones are skipped,
            // which is the opposite of the replace rule in StoreDataByLayer.
            if(!m_allfriendinfo[layer].ContainsKey(p_data.playerid))
            {
                m_allfriendinfo[layer].Add(p_data.playerid, p_data);
            }
        }
        // Every call also opens the add-friend window, after the candidates are stored.
        OpenAddFriendUI ();
    }

    /// <summary>
    /// friendflag is cast straight to Friend_layer. The stored dictionary itself is returned, not a
    /// copy. Null is returned both when the layer is missing and when it is empty, so callers must
    /// check for null rather than for Count.
    /// </summary>
    public Dictionary<int, FriendData> GetFriendInfo( int friendflag )
    {
        Friend_layer layer = (Friend_layer)friendflag;

        if (m_allfriendinfo.ContainsKey (layer) && m_allfriendinfo[layer].Count != 0) {
            return m_allfriendinfo [layer];
        } else {
            return null;
        }
    }

    /// <summary>
    /// Counts only the MyFriend layer, and gives 0 when a clear has removed that layer.
    /// </summary>
    public int GetFriendCount()
    {
        Friend_layer layer = Friend_layer.MyFriend;
        if(m_allfriendinfo.ContainsKey(layer))
        {
            int count = m_allfriendinfo[layer].Count;
            return count;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Adds or overwrites the MyFriend entry for pdata.id with a fresh record, re-creating the
    /// layer if a clear removed it. Other layers holding the same id are left unchanged.
    /// </summary>
    public void UpdateInfoAfterAddFriend(PBMessage.GM_Friend pdata)
    {
        FriendData p_data = new FriendData();
        // 读取数据
        p_data.playerid = pdata.id;
        p_data.title = pdata.title;
        p_data.name = pdata.name;
        p_data.profession = pdata.profession;
        p_data.level = pdata.level;
        p_data.experience = pdata.experience;
        p_data.pvplevel = pdata.pvplevel;
        p_data.fight = pdata.fight;
        p_data.online_flag = pdata.flag;
        p_data.dungeon_flag = pdata.fb;
        p_data.isvip = pdata.vip;

        if(!m_allfriendinfo.ContainsKey(Friend_layer.MyFriend))
        {
            m_allfriendinfo.Add(Friend_layer.MyFriend, new Dictionary<int, FriendData>());
        }
        if(m_allfriendinfo[Friend_layer.MyFriend].ContainsKey(pdata.id))
        {
            m_allfriendinfo[Friend_layer.MyFriend][pdata.id] = p_data;
        }
        else
        {
            m_allfriendinfo[Friend_layer.MyFriend].Add(p_data.playerid, p_data);
        }
    }

    /// <summary>
    /// A blocked player is taken out of MyFriend and NearPlayer before being added to or
    /// overwritten in Blacklist, so that id ends up in only one of those three layers. SearchPlayer
    /// and AddPlayerlist are not touched.
    /// </summary>
    public void UpdateInfoAfterAddBlacklist(PBMessage.GM_Friend pdata)
    {
        if (pdata == null)
        {
            return;
        }

        FriendData p_data = new FriendData();
        // 读取数据
        p_data.playerid = pdata.id;
        p_data.title = pdata.title;
        p_data.name = pdata.name;
        p_data.profession = pdata.profession;
        p_data.level = pdata.level;
        p_data.experience = pdata.experience;
        p_data.pvplevel = pdata.pvplevel;
        p_data.fight = pdata.fight;
        p_data.online_flag = pdata.flag;
        p_data.dungeon_flag = pdata.fb;
        p_data.isvip = pdata.vip;

        int player_id = pdata.id;
        // 从好友列表里面移除
        if(m_allfriendinfo.ContainsKey(Friend_layer.MyFriend) && m_allfriendinfo[Friend_layer.MyFriend].ContainsKey(player_id))
        {
            m_allfriendinfo[Friend_layer.MyFriend].Remove(player_id);
        }
        // 从附近玩家列表里面移除
        if(m_allfriendinfo.ContainsKey(Friend_layer.NearPlayer) && m_allfriendinfo[Friend_layer.NearPlayer].ContainsKey(player_id))
        {
            m_allfriendinfo[Friend_layer.NearPlayer].Remove(player_id);
        }
        // 添加至黑名单列表中
        if(!m_allfriendinfo.ContainsKey(Friend_layer.Blacklist))
        {
            m_allfriendinfo.Add(Friend_layer.Blacklist, new Dictionary<int, FriendData>());
        }
        if(m_allfriendinfo[Friend_layer.Blacklist].ContainsKey(player_id))
        {
            m_allfriendinfo[Friend_layer.Blacklist][player_id] = p_data;
        }
        else
        {
            m_allfriendinfo[Friend_layer.Blacklist].Add(player_id, p_data);
        }
    }

    public void UpdateInfoAfterDeleteFriend(int player_id)
    {
        // Ensures the MyFriend layer exists even when nothing is removed; deleting an id that is
        // not present changes nothing.
        if(!m_allfriendinfo.ContainsKey(Friend_layer.MyFriend))
        {
            m_allfriendinfo.Add(Friend_layer.MyFriend, new Dictionary<int, FriendData>());
        }
        if(m_allfriendinfo[Friend_layer.MyFriend].ContainsKey(player_id))
        {
            m_allfriendinfo[Friend_layer.MyFriend].Remove(player_id);
        }
    }

    public void UpdateInfoAfterDeleteBlacklist(int player_id)
    {
        // Follows the same pattern as UpdateInfoAfterDeleteFriend, applied to the Blacklist layer.
        if(!m_allfriendinfo.ContainsKey(Friend_layer.Blacklist))
        {
            m_allfriendinfo.Add(Friend_layer.Blacklist, new Dictionary<int, FriendData>());
        }
        if(m_allfriendinfo[Friend_layer.Blacklist].ContainsKey(player_id))
        {
            m_allfriendinfo[Friend_layer.Blacklist].Remove(player_id);
        }
    }

    //读取数据后更新所有列表中该好友的状态
    public void UpdateFriendOnlineState(PBMessage.GM_FriendLoginState pdata)
    {
        // Changes the flag on the stored record object in place, so anything already holding that
        // FriendData sees the new value. The search ends at the first record with the id.
        foreach(KeyValuePair<Friend_layer, Dictionary<int, FriendData>> layerPair in m_allfriendinfo)
        {
            foreach(KeyValuePair<int, FriendData> friendPair in layerPair.Value)
            {
                if(friendPair.Value.playerid == pdata.friendid)
                {
                    friendPair.Value.online_flag = pdata.online;
                    return; //好友id是算法生成的不会重复，因此查询到就可以返回
                }
            }
        }
    }

    //读取数据后更新所有列表中该好友的状态
    public void UpdateFriendDungeonState(PBMessage.GM_FriendFBState pdata)
    {
        // Uses the same lookup as UpdateFriendOnlineState, but sets dungeon_flag from infb.
        foreach(KeyValuePair<Friend_layer, Dictionary<int, FriendData>> layerPair in m_allfriendinfo)
        {
            foreach(KeyValuePair<int, FriendData> friendPair in layerPair.Value)
            {
                if(friendPair.Value.playerid == pdata.friendid)
                {
                    friendPair.Value.dungeon_flag = pdata.infb;
                    return; //好友id是算法生成的不会重复，因此查询到就可以返回
                }
            }
        }
    }

    //根据id判断是不是好友 传入人物id player_id
    public bool JudgeIsMyFriendByPlayerId(int player_id)
    {
        // Looks at MyFriend only and returns false when that layer is absent. The loop compares
        // each key with player_id, which gives the same answer as a key lookup.
        if(m_allfriendinfo.ContainsKey(Friend_layer.MyFriend))
        {
            foreach(KeyValuePair<int, FriendData> kvp in m_allfriendinfo[Friend_layer.MyFriend])
            {
                if(kvp.Key == player_id)
                {
                    return true;
                }
            }
            return false;
        }
        else
        {
            return false;
        }

    }

    public void OpenAddFriendUI()
    {
        // Opens the add-friend prefab in the current scene's GrandsonWindow layer, with
        // FTRuggednessWindow as its window type.
        GTScene cur_scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(cur_scene, "ui/scene_friend/add_friend", GTWindow.WindowLayer.GrandsonWindow, typeof(FTRuggednessWindow));
    }

    #region clear friend data
    public void ClearAllFriendLayerInfo()
    {
        // Removes every layer key, not just the contents. Afterwards GetFriendInfo returns null
        // and GetFriendCount returns 0 until a store method re-creates a layer. The account tables
        // are emptied but kept as instances.
        if ( null != m_allfriendinfo )
        {
            m_allfriendinfo.Clear();
        }

        if (null != kakaoAccountDic)
        {
            kakaoAccountDic.Clear();
        }

        if (null != unPlayAccountDic)
        {
            unPlayAccountDic.Clear();
        }
    }
    public void ClearFriendDataByLayer( Friend_layer layer )
    {
        if ( null != m_allfriendinfo )
        {
            // Unlike ClearAllFriendLayerInfo, this keeps the layer key, so later writes find it in
            // place. An absent layer is ignored.
            if ( m_allfriendinfo.ContainsKey( layer ) )
            {
                m_allfriendinfo[layer].Clear();
            }
        }
    }
    #endregion

    #region kakao friend

    public KakaoAccount GetKakaoInfo(string userKey)
    {
        // Returns null when the table was never created, is empty, or has no entry for userKey.
        if (kakaoAccountDic == null || kakaoAccountDic.Count == 0)
        {
            return null;
        }

        KakaoAccount result = null;
        kakaoAccountDic.TryGetValue(userKey, out result);
        return result;
    }

    /// <summary>
    /// Any existing account under userKey is discarded and replaced by a new one holding only the
    /// key. Game data added earlier through SetKakaoInfo for that key is lost.
    /// </summary>
    public KakaoAccount AddKakaoInfo(string userKey)
    {
        if (kakaoAccountDic == null)
        {
            kakaoAccountDic = new Dictionary<string, KakaoAccount>();
        }

        if (kakaoAccountDic.ContainsKey(userKey))
        {
            kakaoAccountDic.Remove(userKey);
        }

        KakaoAccount account = new KakaoAccount();
        account.userKey = userKey;
        kakaoAccountDic.Add(userKey, account);
        return account;
    }

    /// <summary>
    /// Applies the same replace-on-add rule as AddKakaoInfo to the uninstalled-account table.
    /// </summary>
    public UnInstallKakaoAccount AddUnPlayKakaoInfo(string userKey)
    {
        if (unPlayAccountDic == null)
        {
            unPlayAccountDic = new Dictionary<string, UnInstallKakaoAccount>();
        }

        if (unPlayAccountDic.ContainsKey(userKey))
        {
            unPlayAccountDic.Remove(userKey);
        }

        UnInstallKakaoAccount account = new UnInstallKakaoAccount();
        account.userKey = userKey;
        unPlayAccountDic.Add(userKey, account);

        return account;
    }

    /// <summary>
    /// Does nothing when the table is missing or has no account for userKey; it never creates one.
    /// </summary>
    public void UpdateKakaoInvite(string userKey, int state)
    {
        if (unPlayAccountDic == null)
        {
            return;
        }

        UnInstallKakaoAccount account = null;
        if (unPlayAccountDic.TryGetValue(userKey, out account))
        {
            account.inviteState = state;
        }
    }

    /// <summary>
    /// Gets or creates the account for userKey and then hands data to AddGameData through the
    /// overload below. Unlike a direct AddKakaoInfo call, an existing account is kept along with
    /// its earlier data.
    /// </summary>
    public void SetKakaoInfo(string userKey, KakaoFriendData data)
    {
        KakaoAccount account = GetKakaoInfo(userKey);
        if (account == null)
        {
            account = AddKakaoInfo(userKey);
        }

        SetKakaoInfo(account, data);
    }

    public void SetKakaoInfo(KakaoAccount result, KakaoFriendData data)
    {
        // A null account is ignored.
        if (result != null)
        {
            result.AddGameData(data);
        }
    }

    #endregion
}
