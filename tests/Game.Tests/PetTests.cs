using GameServer;
using Xunit;

// The pet window from the city's menu: the role's Wolf Pup from the server, its name, level and
// skills from game.db; then raised a level and sent to fight through the server.
public class PetTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Pet = "FTSceneManager/FTSceneMain/ui_scene_pet_ui/Camera/Anchor/";

    [Fact]
    public void ThePetWindowShowsTheWolfPupRaisesItAndSendsItToFight()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("petter01", "Petta");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/pet");
            StartPathTests.RunUntilShown(Pet + "PetPanel/PetList/1606410001/name: label \"pet_color 0Wolf Pup\"");
            StartPathTests.Do("click " + Pet + "PetPanel/PetList/1606410001");
            StartPathTests.RunUntilShown(Pet + "PetInfoPanel/PetAttribute/attribute/level: label \"1\"");
            StartPathTests.Do("click " + Pet + "PetInfoPanel/PetCompose/group1/Btn_Experience");
            StartPathTests.RunFor(4);
            StartPathTests.Do("click " + Pet + "PetInfoPanel/Btn_close");
            StartPathTests.Do("drag " + Pet + "PetPanel/PetList/1606410001/icon " + Pet + "PetFightPanel/group_A");
            StartPathTests.RunFor(2);
            System.IO.File.WriteAllLines("/tmp/pet_screen.txt", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
