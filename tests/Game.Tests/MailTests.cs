using GameServer;
using Xunit;

// The city's mail button opens the inbox, which lists the server's welcome mail under its day; the
// mail opens on its text and its attached potions, which the player then collects into the bag; the
// window closes by its button.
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

            // The mail window closes by its button, and the city's mail button opens it again.
            StartPathTests.Do("click " + List + "bk/close");
            StartPathTests.RunUntilClosed(List);
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/email_btn");
            StartPathTests.RunUntilShown(row);

            // Closed again, the bag's consumables show the potions joined to the role's stack of five.
            StartPathTests.Do("click " + List + "bk/close");
            StartPathTests.RunUntilClosed(List);
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/bag");
            StartPathTests.RunUntilShown(BagTests.Page + "dragobject 0/ico: texture 1100000003");
            StartPathTests.Do("click " + BagTests.Bag + "Panel button_row/Checkbox consum");
            StartPathTests.RunUntilShown(BagTests.Page + "dragobject 0/Label: label \"10\"");
        }
        finally
        {
            servers.Stop();
        }
    }

    const string Friend = "FTSceneManager/FTSceneMain/ui_scene_friend_ui/Camera/Panel/anchor/";
    const string Write = List + "write/";

    // A second role of the account writes to the first from the friend window's row: a mail with
    // no text is refused by the client, the written one goes to the server. Back as the first role,
    // the mail is in its inbox under the sender's name; opened, it is deleted and leaves the list.
    [Fact]
    public void AMailWrittenToAnotherRoleArrivesInItsInboxAndIsDeleted()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("mailer02", "Postra");
            RankTests.SwitchToNewRole("Postra", "Postrb");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/friend");
            StartPathTests.RunUntilShown(Friend + "MaxFriendTips/count: label \"0/99\"");
            StartPathTests.Do("click " + Friend + "button_childpanel/searchfriend");
            StartPathTests.Do("type " + Friend + "panel_search/Input Postra");
            StartPathTests.Do("click " + Friend + "panel_search/Btn_search");
            string name = "/name/value: label \"Postra\"";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith(name)), "the first role found");
            string found = StartPathTests.Screen().Find(line => line.EndsWith(name));
            StartPathTests.Do("click " + found.Substring(0, found.Length - name.Length));
            StartPathTests.Do("click " + Friend + "poppanel/button_send_mail");
            StartPathTests.RunUntilShown(Write + "Input (receiver): input \"Postra\"");

            StartPathTests.Do("type " + Write + "Input (subject) Supplies");
            StartPathTests.Do("click " + Write + "Button (send)");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"email no content\"");
            StartPathTests.Do("type " + Write + "Input (content) Meet me at the gate.");
            StartPathTests.Do("click " + Write + "Button (send)");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"email send result 0\"");

            RankTests.SwitchRole("Postra");
            RankTests.EnterListedRole(0, "Postra");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightTop_AnChor/email_btn");
            string subject = "/Label: label \"Supplies\"";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith(subject)), "the mail in the list");
            string row = StartPathTests.Screen().Find(line => line.EndsWith(subject));
            StartPathTests.Do("click " + row.Substring(0, row.Length - subject.Length));
            StartPathTests.RunUntilShown(Detail + "Panel/offset/Label: label \"Meet me at the gate.\"");
            StartPathTests.RunUntilShown(row);
            // The opened mail closes by its own button and opens again from the list.
            StartPathTests.Do("click " + Detail + "bk/close");
            StartPathTests.RunUntilClosed(Detail);
            StartPathTests.Do("click " + row.Substring(0, row.Length - subject.Length));
            StartPathTests.RunUntilShown(Detail + "Panel/offset/Label: label \"Meet me at the gate.\"");
            StartPathTests.Do("click " + Detail + "Button (delete)");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.EndsWith(subject)), "the mail deleted");
            StartPathTests.RunUntilClosed(Detail);
        }
        finally
        {
            servers.Stop();
        }
    }
}
