using GameServer;
using Xunit;

// The skill window from the city's menu: the role's profession's skills, and one learned through
// the server for its gold; raising it past the role's level is refused.
public class SkillTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Skill = "FTSceneManager/FTSceneMain/ui_scene_newskill_ui/Camera/Panel/skill/";

    [Fact]
    public void SkillWindowShowsTheMagesSkillsAndRaisesTheFirst()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("skiller01", "Skilla");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/skill");

            // The mage's main skills from type_skill; the first is chosen, not learned yet.
            StartPathTests.RunUntilShown(Skill + "MainSkillPanel/MainSkillParent/skill11001/skillname: label \"Fire Bolt\"");
            StartPathTests.RunUntilShown(Skill + "MainSkillPanel/MainSkillParent/skill11003/skillname: label \"Meteor\"");
            StartPathTests.RunUntilShown(Skill + "Passive Skills/Mainskill/state2/Btn_learnskill/Label1: label \"skill_tips 2\"");

            // Learned for 100 gold; the next level's 200 shows; a level-1 role can't raise it to 2.
            string upgrade = "click " + Skill + "Passive Skills/Mainskill/state2/Btn_learnskill";
            StartPathTests.Do(upgrade);
            StartPathTests.RunUntilShown(Skill + "Passive Skills/Mainskill/state2/Btn_learnskill/Label: label \"skill_tips 3\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"900\"");
            Assert.Contains(Skill + "Passive Skills/Mainskill/state2/count: label \"200\"", StartPathTests.Screen());
            StartPathTests.Do(upgrade);
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"skill result ERROR_LVLESS\"");
            Assert.Contains(Skill + "Passive Skills/Mainskill/state1/currentlevel: label \"1\"", StartPathTests.Screen());
        }
        finally
        {
            servers.Stop();
        }
    }
}
