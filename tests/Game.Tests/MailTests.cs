using GameServer;
using Xunit;

// The city's mail button opens the inbox, which lists the server's welcome mail under its day; the
// mail opens on its text and its attached potions, which the player then collects.
public class MailTests
{
    const string List = "FTSceneManager/FTSceneMain/ui_scene_email_ui/Camera/Panel/Anchor/";
    const string Detail = "FTSceneManager/FTSceneMain/ui_scene_email_emailDetail/Camera/Panel/Anchor/";

    [Fact]
    public void TheWelcomeMailIsReadAndItsPotionsCollectedFromTheCity()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("mailer01", "Maila");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/email_btn");
            string subject = "/Label: label \"Welcome to the city\"";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith(subject)), "the welcome mail in the list");
            string row = StartPathTests.Screen().Find(line => line.EndsWith(subject));
            Assert.StartsWith(List + "Panel/offset/", row);

            StartPathTests.Do("click " + row.Substring(0, row.Length - subject.Length));
            StartPathTests.RunUntilShown(Detail + "Panel/offset/Label: label \"Welcome, hero. Take these potions for your first journey.\"");
            Assert.Contains(Detail + "bk/title: label \"Welcome to the city\"", StartPathTests.Screen());
            Assert.Contains(Detail + "Panel/offset/attach/offset/0/Texture: texture 1305610001", StartPathTests.Screen());
            Assert.Contains(Detail + "Panel/offset/attach/offset/0/Label (num): label \"5\"", StartPathTests.Screen());

            // Once the detail has faded in (the list shows again behind it), its button collects the potions.
            StartPathTests.RunUntilShown(row);
            StartPathTests.Do("click " + Detail + "Button (receive)");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"vip_machine 2[FFFFFF]Small Healing Potion[-]*5 \"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Detail));
            Assert.Contains(row, StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
