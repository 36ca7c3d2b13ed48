using GameServer;
using Xunit;

// The chat panel of the city's main UI: a line typed and sent goes to the server, which relays it
// on the world channel to every role in sight, the sender too; it shows in the panel under the
// role's name.
public class ChatTests
{
    const string Chat = "FTSceneManager/FTSceneMain/ui/Camera/Fixed/ChatAnchor/other/";

    [Fact]
    public void ALineSentInTheChatPanelShowsUnderTheRolesName()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("chatter01", "Chatta");
            StartPathTests.Do("click " + Chat + "chat_com/chat_button");
            StartPathTests.Do("type " + Chat + "chat/channel_panel/chatInput Hello from the city");
            // The panel takes a line five seconds after it starts, and then five after each line of the role's own.
            StartPathTests.RunFor(5f);
            StartPathTests.Do("click " + Chat + "chat/channel_panel/send_button");
            StartPathTests.RunUntilShown(Chat + "chat/UIChanel/Panel/comprehensive/chat_1/chat_0labelH: label \"[FADC00]channel speaker[-][FFFFFF]Chatta:[-]Hello from the city\"");
            // The relayed line of the role's own empties the input.
            Assert.Contains(Chat + "chat/channel_panel/chatInput: input \"\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }

    // The clip the chat's voice player holds, if any.
    static object PlayedClip()
    {
        object voice = StartPathTests.EngineCall("UnityEngine.FrameLoop", "Find", Chat + "VoiceChat");
        object source = voice.GetType().GetMethod("GetComponent", new[] { typeof(System.Type) }).Invoke(voice, new object[] { voice.GetType().Assembly.GetType("UnityEngine.AudioSource") });
        return source == null ? null : source.GetType().GetProperty("clip").GetValue(source);
    }

    // A voice clip recorded in the chat panel (the record button held two seconds, the engine
    // stand-in's microphone hearing its tone) goes to the voice server, which tells every role in
    // the game; another player's chat shows it as a voice line of two seconds, whose tap reads it
    // back and plays it. A second press within the panel's five seconds is refused by the client.
    // Recording needs level 10: the roles start at it (the test's server settings), with the
    // experience where it starts (level 9's totalexp): the head's bar is empty, and the role window
    // shows none of the 3250 that level 10 asks.
    [Fact]
    public void AVoiceClipRecordedInTheChatIsPlayedInAnotherPlayersChat()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        servers.Settings.newRoleLevel = 10;
        try
        {
            StartPathTests.EnterCity("speaker01", "Speaka");
            Assert.Contains(StartPathTests.CityHead + "Level/Label: label \"10\"", StartPathTests.Screen());
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_Exp: label \"EXP 0%\"");
            StartPathTests.CloseNotice();
            StartPathTests.Do("click " + StartPathTests.CityHead + "head_btn");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(RoleInfoTests.Property + "Panel/second/Label property: label \"0\n3250\n")), "the role window's experience");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_outfit_cloth_ui/Camera/Anchor/Button close");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_role_info_bagui/Panel bag_goods/Image Button close");
            StartPathTests.RunUntilClosed(RoleInfoTests.Property);
            StartPathTests.Do("click " + Chat + "chat_com/chat_button");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("listener01", "Lista");
            StartPathTests.Do("click " + Chat + "chat_com/chat_button");

            StartPathTests.SwitchPlayer();
            StartPathTests.Do("press " + Chat + "chat/channel_panel/record_button");
            StartPathTests.RunFor(2f);
            StartPathTests.Do("release");
            StartPathTests.Do("press " + Chat + "chat/channel_panel/record_button");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"chat send error 11\"");
            StartPathTests.Do("release");
            StartPathTests.RunFor(1f); // the clip reaches the voice server

            StartPathTests.SwitchPlayer();
            string seconds = "/Label: label \"2 ''\"";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Chat + "chat/UIChanel/Panel/comprehensive/") && line.EndsWith(seconds)), "the voice line");
            string voice = StartPathTests.Screen().Find(line => line.StartsWith(Chat + "chat/UIChanel/Panel/comprehensive/") && line.EndsWith(seconds));
            voice = voice.Substring(0, voice.Length - seconds.Length);
            StartPathTests.Do("click " + voice);
            StartPathTests.RunUntilShown(voice + "/brack: sprite voice_2");
            // The clip read back is the two seconds recorded, and it plays to its end.
            object clip = null;
            StartPathTests.RunUntil(() => (clip = PlayedClip()) != null, "the clip read back");
            Assert.Equal(2f, (float)clip.GetType().GetProperty("length").GetValue(clip), 1);
            Assert.Contains(voice + "/brack: sprite voice_2", StartPathTests.Screen());
            StartPathTests.RunUntilShown(voice + "/brack: sprite voice_1");
        }
        finally
        {
            servers.Stop();
        }
    }
}
