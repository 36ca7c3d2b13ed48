using GameServer;
using Xunit;

// Copy 1101 won: the result shows the time, the exp the kills gave, the gold picked up and the
// copy's three star conditions; a card turned gives the loot the server dealt under it; back in
// the city the exp and the copy's stars in the chapter's chooser are the server's.
public class ResultTests
{
    const string Cards = FightTests.Main + "ui_scene_fbcardnew_OpenPlateNew/Camera/Panel/";
    const string Chooser = FightTests.Main + "ui_scene_chooseFB_ui/Camera/";
    const string Bag = FightTests.Main + "ui_scene_role_info_Package/";

    [Fact]
    public void TheCopyWonShowsItsResultACardsRewardAndTheChaptersStars()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("winner01", "Winna");
            FightTests.EnterCopy(1);
            FightTests.WinCopy();

            // Two kills of 20 exp a level; the wolf's and the scout's gold; the stars' conditions.
            string awards = FightTests.Account + "AnchorBottomLeft/";
            StartPathTests.RunUntilShown(awards + "Awards/award_1/LabelTime: label \"60\"");
            StartPathTests.RunUntilShown(awards + "AwardsItem/goldUI/Label_gold: label \"60\"");
            string conditions = FightTests.Account + "AnchorBottomRight/Conditions/";
            StartPathTests.RunUntilShown(conditions + "condition_0/Label: label \"Clear the dungeon\"");
            Assert.Contains(conditions + "condition_1/Label: label \"Clear it within 120 seconds\"", StartPathTests.Screen());
            Assert.Contains(conditions + "condition_2/Label: label \"Lose less than 30% of your HP\"", StartPathTests.Screen());

            // The cards: the second holds the copy's second loot, the warrior's spear, which goes
            // to the bag; the copy is left for the city.
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + FightTests.Account + "AnchorBottomRight/GoOnUI"), "the result's end");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + Cards + "Cards/ButtonCard_1"), "the cards dealt");
            StartPathTests.RunUntilShown(Cards + "Items/ButtonItem_0/Label: label \"color 1Iron Spear[-] x1\"");
            StartPathTests.RunUntil(() => StartPathTests.Try("click " + Cards + "background/Button/ButtonReturnCity"), "the way back");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_Exp: label \"EXP 60%\"");

            // The chapter's chooser shows the copy's three stars.
            FightTests.OpenChooser();
            StartPathTests.RunUntilShown(Chooser + "Body/Anchor_TopLeft/offset/Star/Label: label \"3/495\"");
            Assert.Contains(Chooser + "ChooseChapter/offset/Panel/Table/1101/star/3: sprite icon_14", StartPathTests.Screen());

            StartPathTests.Do("click " + Chooser + "Body/Anchor_TopRight/close_btn");
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Chooser)), "the chooser closed");

            // The spear is in the bag.
            StartPathTests.Do("click " + FightTests.Hud + "RightBottom_AnChor/ui_btn");
            StartPathTests.Do("click " + FightTests.Hud + "RightBottom_AnChor/UI/Grid/bag");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Bag) && line.EndsWith("/ico: texture 1100000001")), "the spear in the bag");
        }
        finally
        {
            servers.Stop();
        }
    }
}
