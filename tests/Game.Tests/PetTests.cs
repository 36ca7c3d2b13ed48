using GameServer;
using Xunit;

// The pet window from the city's menu: the server's Wolf Pup with its name, level and skills from
// game.db; raised a level, then dragged onto a fight slot, each through the server.
public class PetTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Pet = "FTSceneManager/FTSceneMain/ui_scene_pet_ui/Camera/Anchor/";
    const string Detail = Pet + "PetInfoPanel/";

    [Fact]
    public void TheWolfPupShowsGoesUpALevelAndGoesToFight()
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

            // The new level counts up on its label; the experience bar shows the next level's need.
            StartPathTests.Do("click " + Detail + "PetCompose/group1/Btn_Experience");
            StartPathTests.RunUntilShown(Detail + "PetAttribute/attribute/level: label \"2\"");
            Assert.Contains(Detail + "PetCompose/group1/Progress Bar/Label: label \"0/250\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Detail + "Btn_close");
            StartPathTests.Do("drag " + Pet + "PetPanel/PetList/1606410001/icon " + Pet + "PetFightPanel/group_A");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"Pet_Fight_result 0\"");
            Assert.Contains(Pet + "PetFightPanel/group_A/dikuang: sprite PetYellow_0", StartPathTests.Screen());
            Assert.Contains(Pet + "PetPanel/PetList/1606410001/isequip/Label: label \"pet_words 3\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
