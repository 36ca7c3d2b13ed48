using GameServer;
using Xunit;

// Another player's friend request and another guild's invitation light the city's notice button,
// which opens them: the request is accepted and the friend list shows the role; the invitation is
// refused and its row removed.
public class RequestTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Info = Main + "ui_scene_information_source_ui/Camera/Panel/Anchor/";
    const string Notice = Main + "ui/Camera/Panel/RightTop_AnChor/Notice_btn";

    [Fact]
    public void AFriendRequestIsAcceptedAndAGuildInvitationRefused()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            int asker = servers.AddRole("asker01", "Askera", 1);
            int inviter = servers.AddRole("inviter01", "Invitera", 3);
            servers.AddGang(inviter, "Moonward");
            StartPathTests.EnterCity("answer01", "Answera");
            servers.AskFriend(asker, "Answera");
            servers.InviteToGang(inviter, "Answera");
            StartPathTests.RunUntilShown(Notice + ": sprite main_notice");
            StartPathTests.Do("click " + Notice);

            string request = Info + "info/info_panel/table/item" + asker;
            StartPathTests.RunUntilShown(request + "/label_request/Label: label \"[00FF00]Askera[-] information_source 0\"");
            StartPathTests.Do("click " + request + "/button_accept");
            StartPathTests.Do("click " + Info + "check_panel/check_union");
            string invitation = Info + "info/info_panel/table/item" + inviter;
            StartPathTests.RunUntilShown(invitation + "/label_request/Label: label \"[9900FF]Moonward[-] information_source 2\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(request));
            StartPathTests.Do("click " + invitation + "/button_refuse");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(invitation));
            StartPathTests.Do("click " + Info + "Btn_return");
            StartPathTests.RunUntilClosed(Info);

            string friends = Main + "ui_scene_friend_ui/Camera/Panel/anchor/";
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/friend");
            StartPathTests.RunUntilShown(friends + "button_childpanel/drag_panel/table/item" + asker + "/name/value: label \"Askera\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
