/*
 * Creates a second role from the select role window, then deletes the first and enters the city
 * with the one that remains. Afterwards the server's role list must contain only that role, now at
 * index 0.
 */
using GameServer;
using Xunit;

// The select role window with two roles on the account: deleting the first leaves the second,
// which the list from the server then shows alone and which enters the city.
public class RoleDeleteTests
{
    const string Select = "FTSceneManager/FTSceneLoginRole/ui_scene_login_select_role_ui/Camera/Panel/";
    const string Create = "FTSceneManager/FTSceneLoginRole/ui_scene_login_create_role_ui/Camera/";
    const string Top = "FTSceneManager/FTSceneMain/ui/Camera/FightUi/TopShowManager/";

    [Fact]
    public void DeletingOneOfTwoRolesLeavesTheOther()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("deleter01", "Dela");
            // SwitchRole brings back the select role window, whose Create button opens role
            // creation.
            RankTests.SwitchRole("Dela");
            StartPathTests.Do("click " + Select + "Anchor-bottom/Button (Create)");
            // Waits for the empty name input before typing, so the text goes into a field that
            // already exists.
            StartPathTests.RunUntilShown(Create + "Panel/Anchor-bottom/Input (Name): input \"\"");
            StartPathTests.Do("type " + Create + "Panel/Anchor-bottom/Input (Name) Delb");
            StartPathTests.Do("click " + Create + "Panel/Anchor-bottom/Button (Create)");
            StartPathTests.RunUntilShown(Top + "TopUi_CT_Player_2/name: label \"[00FF00]Delb\"");

            RankTests.SwitchRole("Dela");
            // The new role is listed second, so role_0 is the first role, the one to delete.
            Assert.Contains(Select + "role_list/role_1/Label (name): label \"Delb\"", StartPathTests.Screen());
            StartPathTests.Do("click " + Select + "role_list/role_0");
            StartPathTests.Do("click " + Select + "Anchor-bottom/Button (Delete)");
            StartPathTests.RunUntilShown(Select + "role_list/role_0/Label (name): label \"Delb\"");
            // With the first role gone, the remaining role moves up to role_0 and no role_1 entry
            // is left.
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Select + "role_list/role_1/"));

            StartPathTests.Do("click " + Select + "Anchor-bottom/Button (Enter)");
            StartPathTests.RunUntilShown(Top + "TopUi_CT_Player_2/name: label \"[00FF00]Delb\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
