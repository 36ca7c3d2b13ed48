/*
 * Keeps the player's system settings in step with the server and routes the system menu's buttons
 * and windows. Start registers the menu buttons and the network handlers, and OnPlayerLogin asks
 * the server for every setting. Replies pass through OnRecvMessage into ProcessAllSet or
 * ProcessOneSet, which write into the SystemSetting singleton and then report changes through
 * SendEvent and prompts. The same handler also covers logout-to-role-list and kick-off replies. A
 * second handler covers bookmark replies and hands each result to the view through updateView.
 * OnPlayerLogout removes the shake listener and the network handlers and resets SystemSetting.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;

/// <summary>
/// 系统设置数据
/// </summary>
public class SystemSet_Model : BaseModel
{
    public string noticeContent;

    /// <summary>
    /// The setting type whose next successful GM_SET_SYSTEM_RETURN shows a prompt; replies for any
    /// other type update silently. ShakeSetPlayerNum sets it to SET_PEOPLES.
    /// </summary>
    public SystemSetType flyWordEnum;
    /// <summary>
    /// Picks the shake wording over the plain wording when a non-zero player count comes back for
    /// SET_PEOPLES.
    /// </summary>
    public bool isShake;

    /// <summary>
    /// Created on the first SendEvent call and then overwritten on each later call, so every
    /// listener receives the same object.
    /// </summary>
    private SetChange setChange;
    public SystemSet_Model()
        : base(Model_Type.Model_SystemSet)
    {  

    }
    /// <summary>
    /// Routed to OnRecvMessage. InitNetWorkCommand registers this array and OnDestroy unregisters
    /// the same one, so the two must keep using the same instance.
    /// </summary>
    private static int[] COMMANDS = new int[] { 
            (int)GameMessage.GM_ALL_SYSTEM_SET_RETURN,
            (int)GameMessage.GM_SET_SYSTEM_RETURN,
           (int)GameMessage.GM_LOGOUT_TO_ROLE_LIST_RETURN,
            (int)GameMessage.GM_KICKOFF_PLAYER
        };
    /// <summary>
    /// Routed to OnRecvBookmarkMessage and registered and unregistered alongside COMMANDS.
    /// </summary>
    private static int[] BookmarkCOMMANDS = new int[]
    {
        (int)GameMessage.GM_BOOKMARK_RETURN,
        (int)GameMessage.GM_ADD_BOOKMARK_RETURN,
        (int)GameMessage.GM_REMOVE_BOOKMARK_RETURN,
    };
    /// <summary>
    /// ModelID is assigned again here after base.Start, then the handlers and the three unlock-list
    /// buttons are wired up.
    /// </summary>
    void Start()
    {
        base.Start();
        ModelID = Model_Type.Model_SystemSet;
        InitNetWorkCommand();

        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_SYSTEM, OpenSystem);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_STORY, OpenStory);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_SECRETARY, OpenSecretary);
    }

    private void InitNetWorkCommand()
    {
        // With no logic client, no handlers are registered and this model receives no replies.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
            client.RegisterMessageHandler(BookmarkCOMMANDS, OnRecvBookmarkMessage);
        }
    }

    /// <summary>
    /// Also called directly from OnPlayerLogout, so the handlers are removed before the models are
    /// rebuilt.
    /// </summary>
    void OnDestroy()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
            client.UnRegisterMessageHandler(BookmarkCOMMANDS, OnRecvBookmarkMessage);
        }
    }

    void OpenSystem()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_system/ui_system", GTWindow.WindowLayer.SubWindow, typeof(foropenwindow));
    }

    public void OpenSystemSet()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_system/set", GTWindow.WindowLayer.SubWindow, typeof(SmallSecretaryWindow));
    }

    public void OpenStory()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_system/plot", GTWindow.WindowLayer.SubWindow, typeof(SmallSecretaryWindow));
    }

    public void OpenSecretary()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_system/sec", GTWindow.WindowLayer.Window, typeof(SmallSecretaryWindow));
    }

    public void OpenNotice()
    {
        // Opens only when a main scene exists; otherwise the call does nothing.
        FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
        if (scene != null)
        {
            GTWindowManager.OpenWindow(scene, "ui/scene_system/notice", GTWindow.WindowLayer.SubWindow, typeof(PlotWindow),
                OpenNoticeWindow);
        }
    }

    /// <summary>
    /// Called once the notice window is open; a null window is skipped rather than added to the
    /// trigger group.
    /// </summary>
    private void OpenNoticeWindow(GTWindow win)
    {
        if (win == null)
        {
            return;
        }
        FTTRiggerGroup.GetInstance().AddWindow(win);
    }

    /// <summary>
    /// Subscribes to the shake event and asks for all settings of the current role; the reply lands
    /// in ProcessAllSet.
    /// </summary>
    public override void OnPlayerLogin()
    {
        ClientEvent.singleton().registerEvent(EventId.EventShake, ShakeSetPlayerNum);
        RequestAllSet();
    }

    public override void OnPlayerLogout()
    {
        ClientEvent.singleton().unregisterEvent(EventId.EventShake, ShakeSetPlayerNum);
        OnDestroy();
        SystemSetting.GetInstance().ResetData();
    }

    private void RequestAllSet()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_RoleIdRequest package = new GM_RoleIdRequest();
            package.roleId = FTPlayerLocal.roleInfo.m_RoleID;
            client.SendProtoBuf((int)GameMessage.GM_ALL_SYSTEM_SET_REQUEST, package);
        }
    }

    /// <summary>
    /// Ignored outside a main scene and during battle. If more than five players are shown, the
    /// count is lowered to 5 and the pending prompt is set up to use the shake wording. For
    /// example, a count of 8 sends 5 and then shows the shake message.
    /// </summary>
    private void ShakeSetPlayerNum(EventId eve, EventBase eveData)
    {
        FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
        if (scene == null || scene.isBattle())
        {
            return;
        }

        SystemSetting ss = SystemSetting.GetInstance();
        if (ss.PlayerNum > 5)
        {
            flyWordEnum = SystemSetType.SET_PEOPLES;
            isShake = true;
            RequestOneSet(5);
        }
    }

    /// <summary>
    /// Sends the player count as the raw state with option 6; the reply is handled by
    /// ProcessOneSet.
    /// </summary>
    public void RequestOneSet(int playerNum)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_SetSystem package = new GM_SetSystem();
            package.setOption = 6;
            package.setState = playerNum;
            client.SendProtoBuf((int)GameMessage.GM_SET_SYSTEM_REQUEST, package);
        }
    }

    private void RequestOneSet(object[] obj)
    {
        // Requires an int option in slot 0 and a bool in slot 1; any other shape sends nothing.
        if (obj == null || obj.Length < 2)
        {
            return;
        }
        if (!(obj[0] is int) || !(obj[1] is bool))
        {
            return;
        }
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_SetSystem package = new GM_SetSystem();
            package.setOption = (int)obj[0];
            package.setState = (bool)obj[1] ? 0 : 1;
            client.SendProtoBuf((int)GameMessage.GM_SET_SYSTEM_REQUEST, package);
        }
    }

    /// <summary>
    /// Reached from UI_System's switch-role dialog through notifyfunction; the server's reply is
    /// handled by ProcessLogout.
    /// </summary>
    private void RequestOffLine()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_LOGOUT_TO_ROLE_LIST_REQUEST);
        }
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_ALL_SYSTEM_SET_RETURN:
                ProcessAllSet(packet);
                break;
            case GameMessage.GM_SET_SYSTEM_RETURN:
                ProcessOneSet(packet);
                break;
            case GameMessage.GM_LOGOUT_TO_ROLE_LIST_RETURN:
                ProcessLogout(packet);
                break;
            case GameMessage.GM_KICKOFF_PLAYER:
                ProcessOffLine(packet);
                break;
        }
    }

    private void ProcessAllSet(GTNetPacket packet)
    {
        GM_Result package = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        // Only a zero result is applied; any other result leaves the stored settings unchanged.
        if (package.m_Result == 0)
        {
            string msg = package.userData;
            // Strings shorter than 6 characters are ignored, because indices 2 to 5 are read next.
            if (msg.Length < 6)
            {
                return;
            }

            SystemSetting data = SystemSetting.GetInstance();
            // Each character at index i becomes the value for SystemSetType i. For example,
            // "ab011012" gives types 2 to 5 the values "0", "1", "1", "0".
            for (int i = 2; i <= 5; ++i)
            {
                string result = msg.Substring(i, 1);
                data.UpdateSet((SystemSetType)i, result);
            }

            // The last two characters are the player count, so "ab011012" gives 12. A non-numeric
            // pair leaves the count unchanged.
            string playerResult = msg.Substring(msg.Length - 2, 2);
            int playerNum;
            if (int.TryParse(playerResult, out playerNum))
            {
                data.SetPlayerNum(playerNum);
            }
        }
    }

    private void ProcessOneSet(GTNetPacket packet)
    {
        GM_Result package = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        if (package.m_Result == 0)
        {
            string msg = package.userData;
            // The payload is "type,value", for example "3,1". It is ignored when it has no comma
            // or when the type is not an integer.
            int index = msg.IndexOf(",");
            if (index < 0)
            {
                return;
            }

            string newIndex = msg.Substring(0, index);
            int index2;
            if (!int.TryParse(newIndex, out index2))
            {
                return;
            }
            msg = msg.Substring(index + 1);
            SystemSetting ss = SystemSetting.GetInstance();
            SystemSetType sst = (SystemSetType)index2;
            // The player count is stored as a number and gets its own prompt. Every other type is
            // stored as text and also broadcast through SendEvent.
            if (sst == SystemSetType.SET_PEOPLES)
            {
                int val = int.Parse(msg);
                ss.SetPlayerNum(val);
                if (flyWordEnum == sst)
                {
                    string word = null;
                    // A count of 0 shows the "myself only" message. Any other count is formatted
                    // into the max-player message, for example "{0}" becomes 5.
                    if (val == 0)
                    {
                        word = Localization.Localize("screen show myself");
                    }
                    else
                    {
                        if (isShake)
                        {
                            word = Localization.Localize("shake screen show max player");
                        }
                        else
                        {
                            word = Localization.Localize("screen show max player");
                        }
                        word = string.Format(word, val);
                    }
                    
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, word);
                }
            }
            else
            {
                ss.UpdateSet(sst, msg);
                // Broadcasts the value as SystemSetting reads it back after the update, not the
                // raw reply text.
                SendEvent(sst, ss.GetOneSet(sst));
                if (flyWordEnum == sst)
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("setting success"));
                }
            }
        }
        else
        {
            // Any non-zero result shows the failure prompt, whatever type was requested.
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("setting fail"));
        }
    }

    /// <summary>
    /// Clears the local player and sets the role-select login type before the role scene loads. It
    /// then lets every model run its logout, clears them and rebuilds them, so this model's own
    /// handlers are removed and registered again.
    /// </summary>
    private void ProcessLogout(GTNetPacket packet)
    {
        //clear local player
        FTPlayerLocal.Instance().logout();
        SetMainSendPack();

        FTSceneLoginRole.m_default_login_type = TypeLoginRole.LoginSelectRole;

        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTSceneManager.GetManager().LoadAndGotoScene(typeof(FTSceneLoginRole), scene, FTPlayerLocal.accountId);
        // OnPlayerLogout runs on each model, including this one, before ClearModels drops them.
        ModelManager.GetModelManager().OnPlayerLogout();
        ModelManager.GetModelManager().ClearModels();
        ModelManager.GetModelManager().InitModel();

        FTPlayerLocal.Instance().logout();
    }

    private void ProcessOffLine(GTNetPacket packet)
    {
        // Results 1, 2 and 3 each show a dialog whose OK logs the player out. Any other result
        // shows nothing, but the web view is still closed.
        GM_Result package = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        if (package.m_Result == 1)
        {
            GTDialogManager.DialogBox(Localization.Localize("repeat login error"), ForceLoseLineCallBack);
        }
        else if (package.m_Result == 2)
        {
            GTDialogManager.DialogBox(Localization.Localize("system kick"), ForceLoseLineCallBack);
        }
        else if (package.m_Result == 3)
        {
            GTDialogManager.DialogBox(Localization.Localize("bad network offline"), ForceLoseLineCallBack);
        }

        GameApplicationInformation.getInstance().CloseWebview();
    }

	/// <summary>
	/// Only the OK action logs out; any other action leaves the session in place.
	/// </summary>
	protected void ForceLoseLineCallBack(GTDialog dialog, GTDialog.Action action)
	{
        if (action == GTDialog.Action.OK)
        {
            SetMainSendPack();
            GameApplicationInformation.getInstance().Logout();
        }
    }

    /// <summary>
    /// Clears the channel manager's loading flag before leaving the session.
    /// </summary>
    void SetMainSendPack()
    {
        ChannelManage.GetInterface().is_loading_model = false;
    }

    bool ExchangeIntToBool(string result)
    {
        if (result == "0")
        {
            return true;
        }
        return false;
    }

    #region Bookmark
    /// <summary>
    /// Requests the role's bookmark list; ProcessFindBookmark receives the answer.
    /// </summary>
    private void RequestAllBookmark()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_BookmarkRequest package = new GM_BookmarkRequest();
            package.roleId = FTPlayerLocal.roleInfo.m_RoleID;
            client.SendProtoBuf((int)GameMessage.GM_BOOKMARK_REQUEST, package);
        }
    }

    private void RequestAddBookmark(int page)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_BookmarkAdd package = new GM_BookmarkAdd();
            package.pagenum = page;
            client.SendProtoBuf((int)GameMessage.GM_ADD_BOOKMARK_REQUEST, package);
        }
    }

    private void RequestDeleteBookmark(int page)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            GM_BookmarkRemove package = new GM_BookmarkRemove();
            package.pagenum = page;
            client.SendProtoBuf((int)GameMessage.GM_REMOVE_BOOKMARK_REQUEST, package);
        }
    }

    private void OnRecvBookmarkMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_BOOKMARK_RETURN:
                ProcessFindBookmark(packet);
                break;
            case GameMessage.GM_ADD_BOOKMARK_RETURN:
                ProcessAddBookmark(packet);
                break;
            case GameMessage.GM_REMOVE_BOOKMARK_RETURN:
                ProcessDeleteBookmark(packet);
                break;
        }
    }

    /// <summary>
    /// Each bookmark reply is passed to the view under its own key: FindBookmarkResult,
    /// AddBookmarkResult or DeleteBookmarkResult.
    /// </summary>
    private void ProcessFindBookmark(GTNetPacket packet)
    { 
        GM_BookmarkAllRecord package = FTGameClient.DeserializeProtoBuf<GM_BookmarkAllRecord>(packet);
        updateView("FindBookmarkResult", package.pagenum);
    }

    private void ProcessAddBookmark(GTNetPacket packet)
    { 
        GM_Bookmark_AddResult package = FTGameClient.DeserializeProtoBuf<GM_Bookmark_AddResult>(packet);
        updateView("AddBookmarkResult", package.result);
    }

    private void ProcessDeleteBookmark(GTNetPacket packet)
    { 
        GM_Bookmark_RemoveResult package = FTGameClient.DeserializeProtoBuf<GM_Bookmark_RemoveResult>(packet);
        updateView("DeleteBookmarkResult", package.result);
    }
    #endregion

    #region 发送系统消息
    /// <summary>
    /// Fills the shared setChange payload and raises SystemSetChange. A listener that keeps the
    /// payload will later see overwritten values.
    /// </summary>
    public void SendEvent(SystemSetType sst, bool value)
    {
        if (setChange == null)
        {
            setChange = new SetChange(sst, value);
        }
        else
        {
            setChange.setType = sst;
            setChange.val = value;
        }
        ClientEvent.singleton().sendEvent(EventId.SystemSetChange, setChange);
    }
    #endregion

}
