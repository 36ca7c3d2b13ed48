using GameServer;
using Xunit;

// The rankings, opened from the city's hall menu: the server's level ranking first, then its gang
// ranking.
public class RankTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/";
    const string Rank = "FTSceneManager/FTSceneMain/ui_scene_rank_ui/Camera/Panel/Anchor/";

    // The role leads the level ranking (a medal in place of its number) and the window names its
    // place; in the gang ranking, as the role is in no gang, the window shows no place and no rows.
    [Fact]
    public void TheLevelRankingListsTheRoleAndTheGangRankingGivesItNoPlace()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("ranker01", "Ranka");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/rank");
            string row = Rank + "Panel-Content/itemlist/item1/";
            StartPathTests.RunUntilShown(Rank + "myrank: label \"1\"");
            Assert.Contains(row + "lb2: label \"Ranka\"", StartPathTests.Screen());
            Assert.Contains(row + "lb4: label \"1\"", StartPathTests.Screen());
            Assert.Contains(row + "top3: sprite label_GH_9", StartPathTests.Screen());

            StartPathTests.Do("click " + Rank + "top-title/btn-union");
            StartPathTests.RunUntilShown(Rank + "myrank: label \"no rank\"");
            Assert.Contains(Rank + "title/union/rolename: label \"rank_title_union 2\"", StartPathTests.Screen());
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(row));
        }
        finally
        {
            servers.Stop();
        }
    }
}
