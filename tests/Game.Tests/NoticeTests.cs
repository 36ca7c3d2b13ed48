using GameServer;
using Xunit;

// The system menu's notice: the account server said at login that it holds no notice page, so the
// notice window shows the welcome line; its close button takes it away.
public class NoticeTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/";
    const string Menu = "FTSceneManager/FTSceneMain/ui_scene_system_ui_system/Camera/Panel/Anchor/center/";
    const string Notice = "FTSceneManager/FTSceneMain/ui_scene_system_notice/Camera/Panel/";

    [Fact]
    public void TheNoticeWindowShowsTheWelcomeLineAndCloses()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("reader01", "Reada");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/system");
            StartPathTests.RunUntilShown(Menu + "Checkbox6/Label: label \"notice title\"");
            // The menu closes by its button, and the menu's button opens it again.
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui_scene_system_ui_system/Camera/Panel/Anchor/bk/close");
            StartPathTests.RunUntilClosed(Menu);
            StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/system");
            StartPathTests.RunUntilShown(Menu + "Checkbox6/Label: label \"notice title\"");
            StartPathTests.Do("click " + Menu + "Checkbox6");
            StartPathTests.RunUntilShown(Notice + "Label: label \"system welcome\"");
            Assert.Contains(Notice + "bk/title: label \"notice title\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Notice + "bk/close");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Notice)), "the notice window closed");
        }
        finally
        {
            servers.Stop();
        }
    }
}
