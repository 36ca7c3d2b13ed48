/*
 * Drives two players on one set of servers through a friend request. The first player searches for
 * the second and sends the request, the second accepts it from the city's notice button, and the
 * first then removes the new friend. SwitchPlayer moves the steps between the two players. The row
 * key read from the search results is reused later to find the same friend in the asker's own
 * list.
 */
using GameServer;
using Xunit;

// A second player's friend request (its friend window's search, the row's add) lights the city's
// notice button, which opens it: the request is accepted and each player's friend list shows the
// other, until the asker removes the friend. (A guild's invitation, refused in the same window, is
// played in GuildRunTests.)
public class RequestTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string Info = Main + "ui_scene_information_source_ui/Camera/Panel/Anchor/";
    const string Notice = Main + "ui/Camera/Panel/RightTop_AnChor/Notice_btn";
    const string Friends = Main + "ui_scene_friend_ui/Camera/Panel/anchor/";
    /// <summary>
    /// Each friend row sits at Table plus its own key segment, and the checks below match lines
    /// under it.
    /// </summary>
    const string Table = Friends + "button_childpanel/drag_panel/table/";

    /// <summary>
    /// Opens the friend window from the bottom-right menu and waits for its count, which is still
    /// 0/99 for the asker at this point.
    /// </summary>
    static void OpenFriends()
    {
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
        StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/friend");
        StartPathTests.RunUntilShown(Friends + "MaxFriendTips/count: label \"0/99\"");
    }

    [Fact]
    public void AFriendRequestIsAccepted()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("asker01", "Askera");
            StartPathTests.StartAnotherPlayer(servers);
            StartPathTests.EnterCity("answer01", "Answera");

            // The first player finds the second's role and asks it to be a friend.
            StartPathTests.SwitchPlayer();
            OpenFriends();
            StartPathTests.Do("click " + Friends + "button_childpanel/searchfriend");
            StartPathTests.Do("type " + Friends + "panel_search/Input Answera");
            StartPathTests.Do("click " + Friends + "panel_search/Btn_search");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Table) && line.EndsWith("/name/value: label \"Answera\"")), "the role found");
            // Takes the row key from the matched line. For example, "…table/row3/name/value: label
            // \"Answera\"" becomes "row3/name/…" after Table is cut off, and Split gives "row3".
            string answerer = StartPathTests.Screen().Find(line => line.StartsWith(Table) && line.EndsWith("/name/value: label \"Answera\"")).Substring(Table.Length).Split('/')[0];
            StartPathTests.Do("click " + Table + answerer);
            StartPathTests.Do("click " + Friends + "poppanel/button_add_friend");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"friend_tip 0\"");

            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Notice + ": sprite main_notice");
            StartPathTests.Do("click " + Notice);
            string asked = "/label_request/Label: label \"[00FF00]Askera[-] information_source 0\"";
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.EndsWith(asked)), "the friend request");
            // Removing the label suffix leaves the request row's path, so its accept button can be
            // clicked by child path.
            string request = StartPathTests.Screen().Find(line => line.EndsWith(asked)).Replace(asked, "");
            StartPathTests.Do("click " + request + "/button_accept");
            // The request counts as answered once no screen line starts with that row path.
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(request)), "the request answered");
            // The information window is closed before the menu is clicked again.
            StartPathTests.Do("click " + Info + "Btn_return");
            StartPathTests.RunUntilClosed(Info);
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + Main + "ui/Camera/Panel/RightBottom_AnChor/UI/Grid/friend");
            StartPathTests.RunUntilShown(Friends + "MaxFriendTips/count: label \"1/99\"");
            Assert.Contains(StartPathTests.Screen(), line => line.StartsWith(Table) && line.EndsWith("/name/value: label \"Askera\""));

            // The asker is told the answer, and its friend list shows the new friend, which it removes.
            StartPathTests.SwitchPlayer();
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"Answeraaddfriend_tip 11\"");
            StartPathTests.Do("click " + Friends + "button_childpanel/myfriend");
            StartPathTests.RunUntilShown(Friends + "MaxFriendTips/count: label \"1/99\"");
            // The asker's list is expected to hold the friend under the same row key that the
            // search gave.
            Assert.Contains(Table + answerer + "/name/value: label \"Answera\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Table + answerer);
            StartPathTests.Do("click " + Friends + "poppanel/button_delete_friend");
            StartPathTests.RunUntilShown(Friends + "MaxFriendTips/count: label \"0/99\"");
            // After the delete, no line remains under that row key.
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Table + answerer));
        }
        finally
        {
            // Stopping in finally shuts the servers down even when a step above throws.
            servers.Stop();
        }
    }
}
