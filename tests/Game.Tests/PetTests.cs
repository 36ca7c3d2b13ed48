using GameServer;
using Xunit;

// The pet window from the city's menu: the server's Wolf Pup with its name, level and skills from
// game.db; raised a level with a Pet Biscuit (without one the client offers to buy it), advanced
// with its soulstones, an Ember Fox composed from its own; each sent to a fight slot, and in a
// dungeon the fighting pet switched on the battle HUD.
public class PetTests
{
    const string Main = "FTSceneManager/FTSceneMain/";
    const string City = Main + "ui/Camera/Panel/RightBottom_AnChor/";
    const string Pet = Main + "ui_scene_pet_ui/Camera/Anchor/";
    const string Detail = Pet + "PetInfoPanel/";
    const string NotEnough = Main + "ui_dialog_dialog_goodsnotenough/Camera/AnchorCenter/Panel/";
    const string NewPet = Main + "ui_scene_pet_NewPetDiolog/Camera/Anchor/";

    [Fact]
    public void TheWolfPupIsRaisedAdvancedAndFightsBesideAComposedEmberFox()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("petter01", "Petta");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/pet");
            StartPathTests.RunUntilShown(Pet + "PetPanel/PetList/1606410001/name: label \"pet_color 0Wolf Pup\"");
            Assert.DoesNotContain(Pet + "PetPanel/PetList/1606410001/isequip/Label: label \"pet_words 3\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Pet + "PetPanel/PetList/1606410001");
            StartPathTests.RunUntilShown(Detail + "PetAttribute/attribute/name: label \"pet_color 0Wolf Pup\"");
            Assert.Contains(Detail + "PetAttribute/attribute/level: label \"1\"", StartPathTests.Screen());
            Assert.Contains(Detail + "PetAttribute/petskill/skills/0/skillname: label \"Bite\"", StartPathTests.Screen());
            Assert.Contains(Detail + "PetAttribute/petskill/skills/1/skillname: label \"Pounce\"", StartPathTests.Screen());

            // Without a Pet Biscuit the client offers one for 50 diamonds; bought, the next raise takes it.
            StartPathTests.Do("click " + Detail + "PetCompose/group1/Btn_AttributeUp");
            StartPathTests.RunUntilShown(NotEnough + "icon/bigicon: texture 1306520001");
            StartPathTests.RunUntilShown(NotEnough + "tips/label_diamond: label \"50\"");
            StartPathTests.Do("click " + NotEnough + "btn_buy");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/diamond/Label: label \"950\"");
            StartPathTests.Do("click " + NotEnough + "btn_close");
            StartPathTests.RunUntilClosed(NotEnough);

            // The new level counts up on its label; the experience bar shows the next level's need.
            StartPathTests.Do("click " + Detail + "PetCompose/group1/Btn_Experience");
            StartPathTests.RunUntilShown(Detail + "PetAttribute/attribute/level: label \"2\"");
            Assert.Contains(Detail + "PetCompose/group1/Progress Bar/Label: label \"0/250\"", StartPathTests.Screen());

            // The first advance takes the role's 20 soulstones and unlocks Pounce; the second needs 40.
            StartPathTests.Do("click " + Detail + "PetCompose/group2/Btn_jinhua");
            StartPathTests.RunUntilShown(NewPet + "AdvanceUp/UnlockSkill/name: label \"Pounce\"");
            Assert.Contains(Detail + "PetAttribute/attribute/name: label \"pet_color 1Wolf Pup\"", StartPathTests.Screen());
            Assert.Contains(Detail + "PetCompose/group2/count: label \"[FF0000]0[FFFF00]/40\"", StartPathTests.Screen());
            StartPathTests.Do("click " + NewPet + "public/Btn_sure");
            StartPathTests.RunUntilClosed(NewPet);
            StartPathTests.Do("click " + Detail + "Btn_close");

            // The Ember Fox from its ten soulstones.
            StartPathTests.Do("click " + Pet + "PetPanel/PetList/1606410002");
            StartPathTests.RunUntilShown(Detail + "PetCompose/group2/count: label \"[FFFF00]10/10\"");
            StartPathTests.RunFor(1f); // the client takes no compose within a second of the advance
            StartPathTests.Do("click " + Detail + "PetCompose/group2/Btn_hecheng");
            StartPathTests.RunUntilShown(NewPet + "Newpet/PetInfo/name: label \"Ember Fox\"");
            StartPathTests.Do("click " + NewPet + "public/Btn_sure");
            StartPathTests.RunUntilClosed(NewPet);
            StartPathTests.Do("click " + Detail + "Btn_close");

            StartPathTests.Do("drag " + Pet + "PetPanel/PetList/1606410001/icon " + Pet + "PetFightPanel/group_A");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"Pet_Fight_result 0\"");
            Assert.Contains(Pet + "PetFightPanel/group_A/dikuang: sprite PetYellow_1", StartPathTests.Screen());
            Assert.Contains(Pet + "PetPanel/PetList/1606410001/isequip/Label: label \"pet_words 3\"", StartPathTests.Screen());
            StartPathTests.Do("drag " + Pet + "PetPanel/PetList/1606410002/icon " + Pet + "PetFightPanel/group_B");
            StartPathTests.RunUntilShown(Pet + "PetFightPanel/group_B/dikuang: sprite PetYellow_0");
            StartPathTests.Do("click " + Pet + "Panelbg/Btn_close");
            StartPathTests.RunUntilClosed(Pet);

            DungeonTests.EnterForestEdge();

            // The battle HUD's pet bar: the slot B pet called in, the slot A pet waits its ten seconds.
            string bar = Main + "ui/Camera/Panel/LeftTop_AnChor/PetChoose/";
            StartPathTests.RunUntilShown(bar + "pet1/level: label \"Lv.2\"");
            Assert.Contains(bar + "pet2/level: label \"Lv.1\"", StartPathTests.Screen());
            StartPathTests.Do("click " + bar + "pet2");
            StartPathTests.RunUntilShown(Main + "PromptMessage: label \"PetChangeResult_0\"");
            StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(bar + "pet1/couldtime/Label: label \"")), "slot A's wait");
        }
        finally
        {
            servers.Stop();
        }
    }
}
