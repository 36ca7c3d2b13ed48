/*
 * Runs a chat window. Start finds its child widgets by path, stretches the backgrounds and places
 * the buttons to fit the screen width, registers with the chat model, and installs callbacks on
 * the ChannelManage singleton; OnDestroy clears several of them and resets the private-chat state.
 * Outgoing text goes through SendChatMessage, which checks a five-second cooldown, the channel and
 * the typed text, and turns inserted item links into tokens with FindEquip before handing the
 * record to the model as "SendChatMsg". Incoming records reach RetrunChatReCarde, which builds a
 * colour-tagged line and posts it to its own channel tab and to the comprehensive tab. Item links
 * are kept in the shared sendGoods_list with character offsets: AddMessage adds to it,
 * AddAndRemove prunes it as the text is edited, and clearInput and ReturnChatResult empty it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

public class ChatMain_Listen : MonoBehaviour
{
    /// <summary>
    /// One ChatTextImage per channel tab under chat/UIChanel/Panel. AcceptChannelEvent shows the
    /// tab whose channelId matches and hides the rest.
    /// </summary>
    ChatTextImage[] chatText_list;
    OneChatImage oneChatimg;
    List<UICheckbox> channel_boxs;

    /// <summary>
    /// Stays null if the model manager has no ChatModel, and then Start returns before any other
    /// setup.
    /// </summary>
    ChatModel model;
    /// <summary>
    /// Used only inside RetrunChatReCarde. It holds the sender's VIP state, or the receiver's when
    /// the record is the local player's own private message.
    /// </summary>
    bool isVip;
    UILabel chat_label;
    /// <summary>
    /// True means a message may be sent. clearInput sets it to false when the player's own message
    /// comes back, and coolingTime sets it to true again after interval_count seconds. It starts
    /// false, so the first send is blocked until five seconds have passed.
    /// </summary>
    bool is_send;
    UIInput input;
    /// <summary>
    /// Cooldown length in seconds. interval_time adds up Time.deltaTime until it reaches this
    /// value.
    /// </summary>
    float interval_count = 5f;
    float interval_time;
    ChannelManage channelManage;
    GameObject chat_obj;
    GameObject chatMini_obj;
    VoiceChat_Listen voiceChat_listen;

    /// <summary>
    /// Three panels that are shown one at a time by the methods in the __btnsState region.
    /// </summary>
    Transform UIFace;
    Transform UIBag;
    Transform UIChanel;

    Transform chatInput;
    Transform bag_button;
    Transform face_button;
    Transform microphone_button;
    Transform send_button;

    UILabel Label_TeamSet;

    Transform back_1;
    Transform back_2;
    Transform back_3;
    Transform InputBackground;
    UILabel InputLabel;

    Transform backMask;

    UICheckbox btn_TeamInfoSet;

    void Start()
    {
        channel_boxs = new List<UICheckbox>();
        // The `as` cast gives null for a model of any other type. In that case none of the
        // registration, layout or callbacks below happen.
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat) as ChatModel;

        if (model == null)
        {
            return;
        }

        // These names match the three methods of this class with the same spelling, including
        // RetrunChatReCarde.
        model.RegisterViewObject("ReturnChatResult", gameObject);
        model.RegisterViewObject("RetrunChatReCarde", gameObject);
        model.RegisterViewObject("OpenPrivateChat", gameObject);
        channelManage = ChannelManage.GetInterface();

        // Each lookup is null-checked, so a missing child only leaves its field null. The layout
        // code below skips widgets that are null.
        Transform table = transform.Find("chat/UIChanel/Panel");
        if (table != null)
        {
            chatText_list = table.GetComponentsInChildren<ChatTextImage>();
        }
        table = transform.Find("chat/channel_panel/chatInput");
        if (table != null)
        {
            chatInput = table;
        }
        table = transform.Find("chat/channel_panel/bag_button");
        if (table != null)
        {
            bag_button = table;
        }
        table = transform.Find("chat/channel_panel/face_button");
        if (table != null)
        {
            face_button = table;
        }
        table = transform.Find("chat/channel_panel/microphone_button");
        if (table != null)
        {
            microphone_button = table;
        }
        table = transform.Find("chat/channel_panel/send_button");
        if (table != null)
        {
            send_button = table;
        }
        table = transform.Find("chat/UIChanel/btn_TeamInfoSet");
        if (table != null)
        {
            btn_TeamInfoSet = table.GetComponent<UICheckbox>();
        }
        table = transform.Find("chat/UIChanel/btn_TeamInfoSet/label");
        if (table != null)
        {
            Label_TeamSet = table.GetComponent<UILabel>();
        }



        table = transform.Find("chat/backMask");
        if (table != null)
        {
            backMask = table;
        }
        table = transform.Find("chat/channel_panel/back_1");
        if (table != null)
        {
            back_1 = table;
        }
        table = transform.Find("chat/channel_panel/back_2");
        if (table != null)
        {
            back_2 = table;
        }
        table = transform.Find("chat/channel_panel/back_3");
        if (table != null)
        {
            back_3 = table;
        }
        table = transform.Find("chat/channel_panel/chatInput/Background");
        if (table != null)
        {
            InputBackground = table;
        }
        table = transform.Find("chat/channel_panel/chatInput/Label");
        if (table != null)
        {
            InputLabel = table.GetComponent<UILabel>();
        }

        Transform back_3_1 = null;
        Transform back_3_2 = null;
        Transform back_3_3 = null;
        table = transform.Find("chat/UIChanel/Texture");
        if (table != null)
        {
            back_3_1 = table;
        }
        table = transform.Find("chat/UIChanel/Panel/Texture");
        if (table != null)
        {
            back_3_2 = table;
        }
        table = transform.Find("chat/UIBag/BagView/Texture");
        if (table != null)
        {
            back_3_3 = table;
        }


        // W below means FTScreen.Width / screenScale, the screen width in UI units. The formula
        // reduces to W + x − 980. For example, with W = 1280 and the toggle at x = 400: 1280 − 80
        // − 20 − 480 = 700.
        int nButtonSpaceOrigin = 480;
        float btnPosX = 0f;
        float btnPosOffX = 20;//btn与右边边距

        if (btn_TeamInfoSet != null)
        {
            btnPosX = FTScreen.Width / FTSceneManager.screenScale - (nButtonSpaceOrigin - btn_TeamInfoSet.transform.localPosition.x) - btnPosOffX - nButtonSpaceOrigin;
            btn_TeamInfoSet.transform.localPosition = new Vector3(btnPosX, btn_TeamInfoSet.transform.localPosition.y, btn_TeamInfoSet.transform.localPosition.z);
        }

        if (backMask != null)
        {
            // The mask and the first two backgrounds get an x scale of W, which stretches them
            // across the whole screen width.
            backMask.transform.localScale = new Vector3(FTScreen.Width / FTSceneManager.screenScale, backMask.transform.localScale.y, backMask.transform.localScale.z);
        }
        if (back_1 != null)
        {
            back_1.transform.localScale = new Vector3(FTScreen.Width / FTSceneManager.screenScale, back_1.transform.localScale.y, back_1.transform.localScale.z);
        }
        if (back_2 != null)
        {
            back_2.transform.localScale = new Vector3(FTScreen.Width / FTSceneManager.screenScale, back_2.transform.localScale.y, back_2.transform.localScale.z);
        }

        float back_3_boardWidth = 0f;
        if (back_3 != null)
        {
            // Width of the third board: W less the gap between back_3 and back_1, less 10. For
            // example, W = 1280, back_3.x = −300 and back_1.x = −640 give 1280 − 340 − 10 = 930.
            // When back_3 is absent the value stays 0, and that 0 is what the three textures below
            // receive.
            back_3_boardWidth = FTScreen.Width / FTSceneManager.screenScale - (back_3.transform.localPosition.x - back_1.transform.localPosition.x) - 10;
            back_3.transform.localScale = new Vector3(back_3_boardWidth, back_3.transform.localScale.y, back_3.transform.localScale.z);
        }

        if (back_3_1 != null)
        {
            back_3_1.localScale = new Vector3(back_3_boardWidth, back_3_1.localScale.y, back_3_1.localScale.z);
        }
        if (back_3_2 != null)
        {
            back_3_2.localScale = new Vector3(back_3_boardWidth, back_3_2.localScale.y, back_3_2.localScale.z);
        }
        if (back_3_3 != null)
        {
            back_3_3.localScale = new Vector3(back_3_boardWidth, back_3_3.localScale.y, back_3_3.localScale.z);
        }

        float sendBtnPosX = 0f;
        float bagBtnPosX = 0f;
        float rightBtnOffX = 15f;// 各按钮的间距距离

        if (send_button != null)
        {
            // Buttons are placed from right to left, and each position is derived from the one
            // before it. Example with W = 1280 and back_1.x = −640: send = 1280 − 640 − 54 − 15 =
            // 571, bag = 571 − 86 − 15 = 470, face = 470 − 64 − 10 = 396.
            sendBtnPosX = FTScreen.Width / FTSceneManager.screenScale + back_1.transform.localPosition.x - 54 - rightBtnOffX;

            send_button.localPosition = new Vector3(sendBtnPosX,
                send_button.localPosition.y, send_button.localPosition.z);
        }
        if (bag_button != null)
        {
            // Uses sendBtnPosX. If send_button was not found, that value is still 0 and the bag
            // button is placed from 0.
            bagBtnPosX = sendBtnPosX - 86 - rightBtnOffX;
            bag_button.localPosition = new Vector3(bagBtnPosX,
                bag_button.localPosition.y, bag_button.localPosition.z);
        }

        float faceBtnPosX = 0f;
        if (face_button != null)
        {
    
            faceBtnPosX = bagBtnPosX - 64 - 10;

            face_button.localPosition = new Vector3(faceBtnPosX, 
                face_button.localPosition.y, face_button.localPosition.z);
        }

        if (chatInput != null && InputBackground != null && InputLabel != null)
        {
            // The input background reaches to the bag button, and the label's line width reaches
            // to the face button. Example with chatInput.x = −560 and screenScale 1: scale = 470 +
            // 560 + 36 = 1066, and lineWidth = 396 + 560 − 36 = 920.
            float zoomValue = bagBtnPosX - chatInput.transform.localPosition.x + 32 + 4;
            InputBackground.localScale = new Vector3(zoomValue,
                InputBackground.localScale.y, InputBackground.localScale.z);

            InputLabel.lineWidth = (int)(faceBtnPosX - chatInput.transform.localPosition.x - (36.0f/FTSceneManager.screenScale));
        }

        if (chatInput != null)
        {
            // The collider's width is matched to the label's line width, and its centre moves by
            // half the change so the left edge stays where it was. Example: size 600 grown to 920
            // moves the centre by +160; the left edge stays at centre − 300.
            BoxCollider inputBC =  chatInput.GetComponent<BoxCollider>();
            float zoomOffX = InputLabel.lineWidth - inputBC.size.x;
            inputBC.center = new Vector3(inputBC.center.x + zoomOffX/2.0f, inputBC.center.y, inputBC.center.z);
            inputBC.size = new Vector3( InputLabel.lineWidth, inputBC.size.y, inputBC.size.z);
        }



        table = transform.Find("chat/UIChanel");
        if (table != null)
        {
            UIChanel = table;
        }
        table = transform.Find("chat/UIFace");
        if (table != null)
        {
            UIFace = table;
        }
        table = transform.Find("chat/UIBag");
        if (table != null)
        {
            UIBag = table;
        }


        // With no tabs found, the error is logged and the rest of Start is skipped. That includes
        // the chat/chat_com lookups, the input hookup and the ChannelManage callbacks.
        if (chatText_list == null || chatText_list.Length <= 0)
        {
            Helper.LogError("MainChat_Listen.cs chatText_list is null...");
            return;
        }
        chatMini_obj = transform.Find("chat_com").gameObject;
        chat_obj = transform.Find("chat").gameObject;
        for (int i = 0; i < chatText_list.Length; i++)
        {
            ChatTextImage text = chatText_list[i];
            // Each tab is initialised first, and then the full chat window starts hidden.
            text.Init();
        }
        chat_obj.SetActive(false);

        oneChatimg = transform.Find("chat_com/offset/Panel/ChatChannel").GetComponent<OneChatImage>();
        if (oneChatimg == null)
        {
            Helper.LogError("MainChat_Listen.cs oneChatimg is null...");
            return;
        }
        // Checkboxes channel_0 to channel_2. setNowChannelState later checks each one against its
        // Channel_Button.channelType.
        for (int i = 0; i < 3; i++)
        {
            UICheckbox box = transform.Find("chat/UIChanel/menu/channel_" + i).GetComponent<UICheckbox>();
            if (box != null)
            {
                channel_boxs.Add(box);
            }
        }
        voiceChat_listen = transform.Find("VoiceChat").GetComponent<VoiceChat_Listen>();
        chat_label = transform.Find("chat/channel_panel/chatInput/Label").GetComponent<UILabel>();
        input = transform.Find("chat/channel_panel/chatInput").GetComponent<UIInput>();
        // The input gets AddAndRemove as its addAndRemove callback. RemoveInputContent also calls
        // it directly, so the item-link offsets can be checked against the edited text.
        input.addAndRemove = AddAndRemove;
        // If a private chat was requested before this window started, the window opens straight
        // into it.
        if (channelManage.private_chat)
        {
            OpenPrivateChat();
        }

        // These delegates send voice-record state, record ids, and team and guild detail sends
        // from the singleton to this instance. OnDestroy sets recordState, applyRecord and
        // sendTeam back to null.
        ChannelManage.GetInterface().recordState = setRecordButtonState;
        ChannelManage.GetInterface().applyRecord = ApplyRecord;
        ChannelManage.GetInterface().sendTeam = sendOneTeamDetail;
        ChannelManage.GetInterface().sendGuild = sendOneGuildDetail;

        // Chat records the model cached earlier are replayed through the same path as live ones,
        // so they appear in the new window.
        CheckShowCatchCharData();
        CheckShowTeamSetBtn();
        if (btn_TeamInfoSet != null) { btn_TeamInfoSet.isChecked = ChatModel.bShowTeamInfo; }
    }

    /// <summary>
    /// ChatModel.bShowTeamInfo is static, so the flipped setting is shared beyond this window. The
    /// label is then recoloured to match.
    /// </summary>
    private void ClickBtnChangeTeamSet()
    {
        ChatModel.bShowTeamInfo = !ChatModel.bShowTeamInfo;
        CheckShowTeamSetBtn();
    }

    private void CheckShowTeamSetBtn()
    {
        if (Label_TeamSet != null)
        {
            // The label is green when team info is on and red when it is off. "[-]" closes the
            // colour tag opened here.
            string ColorBegin = "[" + ColorSet.getColorStr(TxtColor.Green) + "]";
            string ColorBeginOff = "[" + ColorSet.getColorStr(TxtColor.Red) + "]";

            Label_TeamSet.text =
                (ChatModel.bShowTeamInfo ? ColorBegin : ColorBeginOff) +
                Localization.Localize("ChatUI OpenTeamInfo") + "[-]";
        }
    }

    private void CheckShowCatchCharData()
    {
        if (model != null)
        {
            // Records are replayed in list order. Each one adds to the per-channel counters just
            // as a live record would.
            List<PBMessage.GM_GetChatInfo> chatInfo = model.GetCatchChatData();
            for (int i = 0; i < chatInfo.Count; i++)
            {
                RetrunChatReCarde(chatInfo[i]);
            }
        }
    }

    void Update()
    {
        // Runs the send cooldown every frame while the component is active.
        coolingTime();
    }

    void OnDestroy()
    {
        // Resets the private-chat target and the current channel to Comprehensive, so a new chat
        // window starts with neither.
        ChannelManage.GetInterface().recordState = null;
        ChannelManage.GetInterface().applyRecord = null;
        ChannelManage.GetInterface().sendTeam = null;
        ChannelManage.GetInterface().private_chat = false;
        ChannelManage.GetInterface().private_name = string.Empty;
        ChannelManage.GetInterface().private_Id = 0;
        ChannelManage.GetInterface().Id = ChannelType.Comprehensive;
    }

    void ClickChatButton()
    {

        // Toggles between the full window and the mini bar. Closing clears the typed text and
        // leaves private mode. Opening shows the channel panel through inputClick.
        if (chat_obj.activeSelf)
        {
            input.useLabelTextAtStart = false;
            chat_label.text = string.Empty;
            input.text = string.Empty;
            chat_obj.SetActive(false);
            chatMini_obj.SetActive(true);
            if (channelManage.private_chat)
            {
                channelManage.private_chat = false;
                channelManage.private_name = string.Empty;
                channelManage.private_Id = 0;
            }
        }
        else
        {
            chat_obj.SetActive(true);
            chatMini_obj.SetActive(false);
            inputClick();
        }
    }

    void coolingTime()
    {
        // Nothing accumulates while sending is allowed. Counting starts again only after
        // clearInput clears is_send.
        if (is_send)
        {
            return;
        }
        interval_time += Time.deltaTime;
        // Example: interval_time starts from 0, and at 60 frames per second it reaches 5 after
        // about 300 frames. At that point time_m ≤ 0, sending is re-enabled and the counter resets
        // to 0.
        float time_m = interval_count - interval_time;
        if (time_m <= 0)
        {
            interval_time = 0;
            is_send = true;
        }
    }

    void OpenPrivateChat()
    {
        chat_obj.SetActive(true);
        // The input starts from the label text, which is prefilled as "name:". SendChatMessage
        // strips that prefix again before sending.
        input.useLabelTextAtStart = true;
        chat_label.text = string.Format("{0}:", channelManage.private_name);
        // The channel is set to Comprehensive. SendChatMessage still uses the private channel,
        // because it checks private_chat after choosing the channel.
        ChannelManage.GetInterface().Id = ChannelType.Comprehensive;
    }

    public void Record_OnPress()
    {
        // voiceChat_listen is null when Start stopped early or the VoiceChat child has no
        // VoiceChat_Listen. In either case the press is ignored.
        if (voiceChat_listen == null)
        {
            return;
        }
        voiceChat_listen.Record_OnPress();
    }

    public void Record_OnRelease()
    {
        if (voiceChat_listen == null)
        {
            return;
        }
        voiceChat_listen.Record_OnRelease();
    }

    private void sendOneTeamDetail(string detail)
    {
        // Sent straight to the model on wire channel 2, which RetrunChatReCarde labels as team.
        // Unlike SendChatMessage, this path skips the cooldown and the empty-text check.
        PBMessage.GM_GetChatInfo info = new PBMessage.GM_GetChatInfo();
        info.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        info.receName = string.Empty;
        info.channel = 2;
        info.word = detail;
        info.kind = 1;
        model.notifyfunction("SendChatMsg", info);
    }

    private void sendOneGuildDetail(string detail)
    {
        // The same as sendOneTeamDetail, but on wire channel 4, which RetrunChatReCarde labels
        // with the "channel sociaty" key.
        PBMessage.GM_GetChatInfo info = new PBMessage.GM_GetChatInfo();
        info.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        info.receName = string.Empty;
        info.channel = 4;
        info.word = detail;
        info.kind = 1;
        model.notifyfunction("SendChatMsg", info);
    }

    void SendChatMessage()
    {
        // The checks run in order: cooldown, then the System channel, then empty text. The first
        // one that fails shows its prompt and stops the send.
        if (!is_send)
        {
            string str_error = Localization.Localize("chat send error 11");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str_error);
            return;
        }

        int channel = (int)ChannelManage.GetInterface().Id;
        if (channel == (int)ChannelType.System)
        {
            string str_error = Localization.Localize("chat send error 7");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str_error);
            return;
        }

        // Messages typed in the comprehensive tab go out on the SpeakingHorn channel.
        if (channel == (int)ChannelType.Comprehensive)
        {
            channel = (int)ChannelType.SpeakingHorn;
        }

        if (chat_label == null || chat_label.text.Equals(string.Empty))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("chat send error 8"));
            return;
        }

        PBMessage.GM_GetChatInfo chatInfo = new PBMessage.GM_GetChatInfo();
        chatInfo.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        chatInfo.receName = string.Empty;
        // The wire channel is the ChannelType value plus one. RetrunChatReCarde subtracts one to
        // get the enum back.
        chatInfo.channel = channel + 1;
        chatInfo.word = chat_label.text;
        if (ChannelManage.GetInterface().private_chat)
        {
            chatInfo.channel = (int)ChannelType.Privates + 1;
            chatInfo.receName = ChannelManage.GetInterface().private_name;
            chatInfo.receroleid = ChannelManage.GetInterface().private_Id;
            // Removes the "name:" prefix from the text. For example, with private_name "Ann", the
            // text "Ann:hello" becomes "hello" (Substring(4)).
            chatInfo.word = chatInfo.word.Substring(chatInfo.receName.Length + 1);// 前面一个冒号
        }
        // Replaces each tracked item link with its "#equip" token. FindEquip returns an empty
        // string if a tracked link's text is no longer found.
        chatInfo.word = FindEquip(chatInfo.word);

        SendOneChat(chatInfo);
        // After a send, the window goes back to the channel panel.
        inputClick();
    }

    void SendOneChat(PBMessage.GM_GetChatInfo ac)
    {
        model.notifyfunction("SendChatMsg", ac);
    }

    void RetrunChatReCarde(PBMessage.GM_GetChatInfo acr)
    {
        // The server's echo of the local player's own message is what clears the input and starts
        // the cooldown.
        if (acr.roleId == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
        {
            clearInput();
        }

        ChannelManage cm = ChannelManage.GetInterface();
        String chat_word = string.Empty;
        String channel_str = string.Empty;
        string msg_str = string.Empty;
        int vipGrade = acr.vip;
        if (acr.vip <= 0)
        {
            isVip = false;
        }
        else
        {
            isVip = true;
        }
        switch (acr.channel)
        {
            // Maps the wire channel to a coloured localized prefix. A channel outside 1 to 6 gets
            // no prefix.
            case 1: channel_str = "[ffffff]" + Localization.Localize("channel comprehensive") + "[-]"; break;
            case 2: channel_str = "[00f0ff]" + Localization.Localize("channel team") + "[-]"; break;
            case 3: channel_str = "[FA42FF]" + Localization.Localize("channel private_chat") + "[-]"; break;
            case 4: channel_str = "[00ff30]" + Localization.Localize("channel sociaty") + "[-]"; break;
            case 5: channel_str = "[FF0000]" + Localization.Localize("channel system") + "[-]"; break;
            case 6: channel_str = "[FADC00]" + Localization.Localize("channel speaker") + "[-]"; break;
        }
        if (acr.channel - 1 == (int)ChannelType.Privates)
        {
            if (acr.roleId != FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
            {
                msg_str = acr.name;
                if (isVip)
                {
                    msg_str = "vip[FADC00]" + msg_str + "[-]" + Localization.Localize("chat left") + ":[-]";
                }
                else
                {
                    msg_str = "[FFFFFF]" + msg_str + "[-]" + Localization.Localize("chat left") + ":[-]";
                }
            }
            else
            {
                // For the local player's own private message, the line shows the receiver, with
                // the "chat right" text and the receiver's VIP state and grade.
                if (acr.recevip <= 0)
                {
                    isVip = false;
                } 
                else
                {
                    isVip = true;
                }
                vipGrade = acr.recevip;
                msg_str = acr.receName;
                if (isVip)
                {
                    msg_str = Localization.Localize("chat right") + "vip[FADC00]" + msg_str + "[-]:[-]";
                }
                else
                {
                    msg_str = Localization.Localize("chat right") + "[FA42FF]" + msg_str + "[-]:[-]";
                }
            }
        }
        else
        {
            msg_str = acr.name;
            if (isVip)
            {
                msg_str = "vip[FADC00]" + msg_str + ":[-]";
            }
            else
            {
                msg_str = "[FFFFFF]" + msg_str + ":[-]";
            }
        }
        chat_word = channel_str + msg_str + acr.word;

        // Channels other than comprehensive (1) and private are also posted to their own tab. Each
        // tab has its own counter, chat_num[channel − 1], which becomes the message's itemId.
        // Example: a team record on wire channel 2 increments chat_num[1] and posts to the team
        // tab, then increments chat_num[0] and posts to the comprehensive tab.
        if ((acr.channel > 1) && (acr.channel - 1 != (int)ChannelType.Privates))
        {
            cm.chat_num[acr.channel - 1]++;
            OneChatMessage msg = new OneChatMessage();
            msg.Id = (ChannelType)(acr.channel -1);
            msg.DisplayId = (ChannelType)(acr.channel -1);
            if (msg.Id == ChannelType.System)
            {
                msg.is_system = true;
            }
            msg.message = chat_word;
            msg.is_new = true;
            msg.itemId = cm.chat_num[acr.channel - 1];
            msg.is_vip = isVip;
            msg.roleId = acr.roleId;
            // is_private comes from whether this window is in private mode, not from the record's
            // channel.
            msg.is_private = cm.private_chat;
            msg.private_name = acr.receName;
            msg.send_Name = acr.name;
            msg.vip_grade = vipGrade;
            msg.rece_roleId = acr.receroleid;
            cm.nofityMessage(msg);
        }
        // Every record is also posted to the comprehensive tab. It keeps its real channel in Id
        // and uses Comprehensive as DisplayId.
        cm.chat_num[0]++;
        OneChatMessage msg_all = new OneChatMessage();
        msg_all.Id = (ChannelType)(acr.channel - 1);
        msg_all.DisplayId = ChannelType.Comprehensive;
        if (msg_all.Id == ChannelType.System)
        {
            msg_all.is_system = true;
        }
        msg_all.message = chat_word;
        msg_all.is_new = true;
        msg_all.itemId = cm.chat_num[0];
        msg_all.is_vip = isVip;
        msg_all.roleId = acr.roleId;
        msg_all.is_private = cm.private_chat;
        msg_all.private_name = acr.receName;
        msg_all.send_Name = acr.name;
        msg_all.vip_grade = vipGrade;
        msg_all.rece_roleId = acr.receroleid;
        cm.nofityMessage(msg_all);
    }

    void ReturnChatResult(int result)
    {
        string str_error = string.Empty;
        // Each failure code maps to its own localized message, and any code not listed gets the
        // generic "chat send error". Whatever the result, a prompt is shown and the item-link list
        // is emptied.
        if (result == (int)ChatResultType.Success)
        {
            Helper.LogError("Success");
        }
        else
            if (result == (int)ChatResultType.NotOpenSystem)
            {
                str_error = Localization.Localize("chat send error 1");
            }
            else
                if (result == (int)ChatResultType.NoTeam)
                {
                    str_error = Localization.Localize("chat send error 2");
                }
                else
                    if (result == (int)ChatResultType.NotSociaty)
                    {
                        str_error = Localization.Localize("chat send error 3");
                    }
                    else
                        if (result == (int)ChatResultType.UserOffline)
                        {
                            str_error = Localization.Localize("chat send error 4");
                        }
                        else
                            if (result == (int)ChatResultType.ChatProtect)
                            {
                                str_error = Localization.Localize("chat send error 5");
                            }
                            else
                            {
                                str_error = Localization.Localize("chat send error");
                            }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str_error);
        ChannelManage.GetInterface().sendGoods_list.Clear();
    }

    void RemoveInputContent()
    {
        // Removes one character from the end of the label. The item links are then checked against
        // input.text.
        string input_str = chat_label.text;
        int input_length = input_str.Length;
        if (input_length <= 0)
        {
            return;
        }
        chat_label.text = input_str.Remove(input_length - 1, 1);
        AddAndRemove(input.text);
    }

    public void AddMessage(Type_Object obj)
    {
        string name = string.Empty;
        name = obj.m_name;
        string add_message = Localization.Localize("goodsBorder 0") + name + Localization.Localize("goodsBorder 1");
        // Records the link's offsets in input.text before and after it is appended. Example: with
        // "hi" already typed and a wrapped name of 8 characters, star = 2, end = 10 and length =
        // 8.
        int star = input.text.Length;
        input.text += add_message;
        int end = input.text.Length;

        GoodsDetail detail = new GoodsDetail();
        detail.star = star;
        detail.end = end;
        detail.s_color = obj.s_color;
        detail.length = add_message.Length;
        detail.m_name = add_message;
        detail.typeId = obj.m_id;
        detail.GMId = obj.GMID;
        channelManage.sendGoods_list.Add(detail);
        // Turns on tag parsing in the label, so colour markup in the text is rendered.
        chat_label.supportEncoding = true;
    }

    public void AddAndRemove(string text)
    {
        // In private mode, any text shorter than "name:" is replaced with that prefix, so editing
        // cannot remove it.
        if (channelManage.private_chat && text.Length < channelManage.private_name.Length + 1)
        {
            input.text = string.Format("{0}:", channelManage.private_name);
            return;
        }
        int count = channelManage.sendGoods_list.Count;
        if (count == 0)
        {
            return;
        }
        // The list is walked backwards so that RemoveRange does not shift entries that have not
        // been checked yet.
        for (int i = count - 1; i >= 0; i--)
        {
            GoodsDetail goodsDetail = channelManage.sendGoods_list[i];
            string name = goodsDetail.m_name;
            int text_length = text.Length;
            int index = text.IndexOf(name);
            if (index == -1)
            {
                channelManage.sendGoods_list.RemoveRange(i, 1);
                Helper.LogError("remove" + i);
                continue;
            }
            // A link is dropped if its text is gone, if the text now ends before the link's end,
            // or if the characters at its start offset no longer match. Example: star 2, length 8,
            // end 10, and a text of length 9 means the link is removed.
            if (text_length < goodsDetail.end)
            {
                channelManage.sendGoods_list.RemoveRange(i, 1);
                Helper.LogError("remove" + i);
                continue;
            }
            string star_str = text.Substring(goodsDetail.star, goodsDetail.length);
            if (!star_str.Equals(goodsDetail.m_name))
            {
                channelManage.sendGoods_list.RemoveRange(i, 1);
                Helper.LogError("remove" + i);
                continue;
            }
        }
    }

    void clearInput()
    {
        // Sending is blocked until coolingTime has counted interval_count seconds again. In
        // private mode the label gets its "name:" prefix back.
        is_send = false;
        input.text = string.Empty;
        chat_label.text = string.Empty;
        if (channelManage.private_chat)
        {
            chat_label.text = string.Format("{0}:", channelManage.private_name);
        }
        channelManage.sendGoods_list.Clear();
    }

    public string FindEquip(string str)
    {
        int i = 0;
        bool searching = true;
        List<GoodsDetail> goodsDetail = channelManage.sendGoods_list;
        // Links are handled in list order. A link counts as present if its name appears anywhere
        // in str, but the replacement uses the stored star offset. The first link that is not
        // found stops the loop, and the method returns an empty string. If every link is found,
        // str is returned with all of them replaced; with no links it comes back unchanged.
        while (searching)
        {
            int index = -1;
            string name = string.Empty;
            if (goodsDetail.Count == i)
            {
                searching = false;
                return str;
            }
            if (goodsDetail.Count > i)
            {
                name = goodsDetail[i].m_name;
                index = str.IndexOf(name);
            }
            if (index > -1)
            {
                GoodsDetail detail = goodsDetail[i];
                int detail_star = detail.star;
                int detail_length = detail.length;
                uint typeId = detail.typeId;
                // Example: an 8-character link at star 2 with typeId 1001 and GMId 7 becomes
                // "#equip1001;7;", which is 13 characters. That is 5 characters longer.
                string add_str = "#equip" + typeId.ToString() + ";" + detail.GMId.ToString() + ";";
                str = str.Remove(detail_star, detail_length);
                str = str.Insert(detail_star, add_str);


                // 修改下一个link的 star
                if (goodsDetail.Count - 1 > i)
                {
                    // Following the example above, a later link whose star was 10 moves to 15.
                    for (int k = i + 1; k < goodsDetail.Count; k++)
                    {
                        goodsDetail[k].star += add_str.Length - detail_length;
                    }
                }

                i++;
            }
            else
            {
                searching = false;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// 给每个页面新增一个分页新建的事件
    /// </summary>
    public void AcceptChannelEvent(ChannelType channelId)
    {
        // The private channel has no tab of its own, so the current tab stays visible.
        if (channelId == ChannelType.Privates)
        {
            return;
        }

        // Events from the collision object are forwarded to the visible tab. That tab's drag panel
        // then calls its onPress when a drag finishes.
        UIForwardEvents fe = transform.Find("chat/channel_panel/collision").GetComponent<UIForwardEvents>();
        for (int i = 0; i < chatText_list.Length; i++)
        {
            ChatTextImage text = chatText_list[i];
            if (text.channelId == channelId)
            {
                text.gameObject.SetActive(true);
                fe.target = text.gameObject;
                text.dragPanel.onDragFinished = text.onPress;
            }
            else
            {
                text.gameObject.SetActive(false);
            }
        }
    }

    public void setNowChannelState()
    {
        ChannelType type = ChannelManage.GetInterface().Id;
        for (int i = 0; i < channel_boxs.Count; i++)
        {
            // Each checkbox needs a Channel_Button component. Only the box matching the current
            // channel is checked.
            if (channel_boxs[i] != null)
            {
                Channel_Button channelButton = channel_boxs[i].gameObject.GetComponent<Channel_Button>();
                if (channelButton.channelType == type)
                {
                    channel_boxs[i].isChecked = true;
                }
                else
                {
                    channel_boxs[i].isChecked = false;
                }
            }
        }
        SetStateIfCanSendMsg(type);
    }

    private void SetStateIfCanSendMsg(ChannelType type)// 综合频道与队伍频道有区别
    {
        // Results by channel. Team: the input controls and the team-info toggle are both hidden.
        // Comprehensive: both are shown. Any other channel: the input controls are shown and the
        // toggle is hidden.
        bool bSendChatCreateBtn = true;
        bool bTeamTeamsetBtn = false;
        if (type == ChannelType.Team)
        {
            bSendChatCreateBtn = false;
        }
        if (type == ChannelType.Comprehensive)
        {
            bTeamTeamsetBtn = true;
        }

        if (chatInput != null) { chatInput.gameObject.SetActive(bSendChatCreateBtn); }
        if (bag_button != null) { bag_button.gameObject.SetActive(bSendChatCreateBtn); }
        if (face_button != null) { face_button.gameObject.SetActive(bSendChatCreateBtn); }
        if (microphone_button != null) { microphone_button.gameObject.SetActive(bSendChatCreateBtn); }
        if (send_button != null) { send_button.gameObject.SetActive(bSendChatCreateBtn); }

        if (btn_TeamInfoSet != null) { btn_TeamInfoSet.gameObject.SetActive(bTeamTeamsetBtn); }

    }

    public void setRecordButtonState(int recordId, RecordClick_Listen.RecordState id)
    {
        // In each tab, the first message whose record id matches gets the new state. The mini
        // bar's single message is checked after the tabs.
        for (int i = 0; i < chatText_list.Length; i++)
        {
            ChatTextImage text = chatText_list[i];
            if (text == null)
            {
                continue;
            }
            for (int j = 0; j < text.oneMessge_List.Count; j++)
            {
                OneMessage ms = text.oneMessge_List[j];
                RecordClick_Listen recordClick_Listen = ms.obj.GetComponentInChildren<RecordClick_Listen>();
                if (recordClick_Listen != null && recordClick_Listen.recordId == recordId)
                {
                    recordClick_Listen.changePlayState(id);
                    break;
                }
            }
        }
        if (oneChatimg.oneMessge != null)
        {
            OneMessage ms = oneChatimg.oneMessge;
            RecordClick_Listen recordClick_Listen = ms.obj.GetComponentInChildren<RecordClick_Listen>();
            if (recordClick_Listen != null && recordClick_Listen.recordId == recordId)
            {
                recordClick_Listen.changePlayState(id);
            }
        }
    }

    void ApplyRecord(int itemId, int recordId)
    {
        for (int i = 0; i < chatText_list.Length; i++)
        {
            ChatTextImage text = chatText_list[i];
            if (text == null)
            {
                continue;
            }
            for (int j = 0; j < text.oneMessge_List.Count; j++)
            {
                OneMessage ms = text.oneMessge_List[j];
                // Messages are matched by itemId, which comes from a per-channel counter. The
                // matched message gets the record id and is reset to the normal play state.
                if (ms.itemId == itemId)
                {
                    RecordClick_Listen recordClick_Listen = ms.obj.GetComponentInChildren<RecordClick_Listen>();
                    if (recordClick_Listen != null)
                    {
                        recordClick_Listen.recordId = recordId;
                        recordClick_Listen.changePlayState(RecordClick_Listen.RecordState.RecordState_normal);
                        break;
                    }

                }
            }
        }
        if (oneChatimg.oneMessge != null && oneChatimg.oneMessge.itemId == itemId)
        {
            OneMessage ms = oneChatimg.oneMessge;
            if (ms.itemId == itemId)
            {
                RecordClick_Listen recordClick_Listen = ms.obj.GetComponentInChildren<RecordClick_Listen>();
                if (recordClick_Listen != null)
                {
                    recordClick_Listen.recordId = recordId;
                    recordClick_Listen.changePlayState(RecordClick_Listen.RecordState.RecordState_normal);
                }
            }
        }
    }

    #region __btnsState

    /// <summary>
    /// These methods show exactly one of the channel, face and bag panels and hide the other two.
    /// </summary>
    void BtnClickFaceUI()
    {
        SetGpsShow(UIChanel, false);
        SetGpsShow(UIFace, true);
        SetGpsShow(UIBag, false);
    }

    void BtnClickBagUI()
    {
        SetGpsShow(UIChanel, false);
        SetGpsShow(UIFace, false);
        SetGpsShow(UIBag, true);
    }

    void inputClick()
    {
        SetGpsShow(UIChanel, true);
        SetGpsShow(UIFace, false);
        SetGpsShow(UIBag, false);
    }

    /// <summary>
    /// A panel that was not found is ignored.
    /// </summary>
    void SetGpsShow(Transform btnsGp, bool bShow)
    {
        if (btnsGp != null)
        {
            btnsGp.gameObject.SetActive(bShow);
        }
    }

    #endregion

    public void AddOneFace(string face)
    {
        // A face code is appended without an item-link entry, so AddAndRemove and FindEquip do not
        // track it.
        input.text += face;
        chat_label.supportEncoding = true;
    }
}
