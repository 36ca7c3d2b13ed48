using GameServer;
using Xunit;

// The city's friend button opens the friend window; the search finds another player's role by name,
// and its row's menu asks it to be a friend.
public class FriendTests
{
    const string Window = "FTSceneManager/FTSceneMain/ui_scene_friend_ui/Camera/Panel/anchor/";
    const string Table = Window + "button_childpanel/drag_panel/table/";
    const string AddWindow = "FTSceneManager/FTSceneMain/ui_scene_friend_add_friend/Camera/Panel/";

    [Fact]
    public void ARoleFoundByNameIsAskedToBeAFriend()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            int other = servers.AddRole("friend02", "Friendb", 2);
            StartPathTests.EnterCity("friend01", "Frienda");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/friend");
            StartPathTests.RunUntilShown(Window + "MaxFriendTips/count: label \"0/99\"");

            // A name no role holds finds nobody; a part of a name finds the other role, not the player's own.
            StartPathTests.Do("click " + Window + "button_childpanel/searchfriend");
            StartPathTests.Do("type " + Window + "panel_search/Input Nobody");
            StartPathTests.Do("click " + Window + "panel_search/Btn_search");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"friend_search 1\"");
            StartPathTests.Do("type " + Window + "panel_search/Input Friend");
            StartPathTests.Do("click " + Window + "panel_search/Btn_search");
            StartPathTests.RunUntilShown(Table + "item" + other + "/name/value: label \"Friendb\"");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.Contains("/name/value: label \"Frienda\""));
            // The found role's fight value, as its head and profile show it (the archer's level 1 figures).
            Assert.Contains(Table + "item" + other + "/fighting/value: label \"218\"", StartPathTests.Screen());

            // The row's menu asks the role to be a friend; the server's answer is told, and until the
            // role accepts (RequestTests) the friend tab counts no friend.
            StartPathTests.Do("click " + Table + "item" + other);
            StartPathTests.Do("click " + Window + "poppanel/button_add_friend");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"friend_tip 0\"");
            StartPathTests.Do("click " + Window + "button_childpanel/myfriend");
            // The tab's list is drawn anew with the server's answer, however long it takes.
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Table + "item" + other)), "the friend tab's list");
            Assert.Contains(Window + "MaxFriendTips/count: label \"0/99\"", StartPathTests.Screen());

            // The window closes by its exit button, and the menu opens it again.
            StartPathTests.Do("click " + Window + "Btn_exit");
            StartPathTests.RunUntilClosed(Window);
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/friend");
            StartPathTests.RunUntilShown(Window + "MaxFriendTips/count: label \"0/99\"");
        }
        finally
        {
            servers.Stop();
        }
    }

    // The add-friend window offers the other role; the checked one becomes a friend, which the
    // row's menu then blocks: it leaves the friend list for the blacklist, where it is unblocked.
    [Fact]
    public void AnOfferedRoleIsAddedFromTheAddFriendWindowThenBlockedAndUnblocked()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            int other = servers.AddRole("friend02", "Friendb", 2);
            StartPathTests.EnterCity("friend01", "Frienda");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/UI/Grid/friend");
            StartPathTests.RunUntilShown(Window + "MaxFriendTips/count: label \"0/99\"");

            StartPathTests.Do("click " + Window + "button_childpanel/button_add_friend");
            string row = AddWindow + "friendPanel/itemlist/item" + other;
            StartPathTests.RunUntilShown(row + "/name: label \"Friendb\"");
            StartPathTests.Do("click " + row + "/Checkbox");
            StartPathTests.Do("click " + AddWindow + "btn_add");
            StartPathTests.RunUntilShown(Window + "MaxFriendTips/count: label \"1/99\"");
            Assert.Contains(Table + "item" + other + "/name/value: label \"Friendb\"", StartPathTests.Screen());
            // The archer's head: head sprites count from 1, as on the city's head; its fight value.
            Assert.Contains(Table + "item" + other + "/name/head: sprite profession_3", StartPathTests.Screen());
            Assert.Contains(Table + "item" + other + "/fighting/value: label \"218\"", StartPathTests.Screen());
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(row));

            StartPathTests.Do("click " + Table + "item" + other);
            StartPathTests.Do("click " + Window + "poppanel/button_add_balcklist");
            StartPathTests.RunUntilShown(Window + "MaxFriendTips/count: label \"0/99\"");
            StartPathTests.Do("click " + Window + "button_childpanel/blacklist");
            StartPathTests.RunUntilShown(Table + "item" + other + "/name/value: label \"Friendb\"");
            StartPathTests.Do("click " + Table + "item" + other);
            StartPathTests.Do("click " + Window + "pop_blackist_panel/button_delete");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Table + "item" + other)), "the unblocked role gone");
        }
        finally
        {
            servers.Stop();
        }
    }
}
