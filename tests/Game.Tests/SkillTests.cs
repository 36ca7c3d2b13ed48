using GameServer;
using Xunit;

// The skill window from the city's menu: the role's profession's skills, and one learned through
// the server for its gold; raising it past the role's level is refused; its passive learned; the
// second row chosen; the skills reset for their gold. A learned skill's hot key, read at the next login, on the battle bar.
public class SkillTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Skill = "FTSceneManager/FTSceneMain/ui_scene_newskill_ui/Camera/Panel/skill/";
    const string Dialog = "FTSceneManager/FTSceneMain/ui_dialog_dialogTipUI/Camera/Panel/Anchor/";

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

            // Fire Bolt's passive, Kindling, learned by its own button for 100 gold.
            StartPathTests.Do("click " + Skill + "Passive Skills/PassiveSkillParent/skill1/state2/Btn_learnskill");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"( Kindling )skill_upgrade 0\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"800\"");

            // The second row, locked below its level 3, with its own passive under it.
            StartPathTests.Do("click " + Skill + "MainSkillPanel/MainSkillParent/skill11002/Checkbox");
            StartPathTests.RunUntilShown(Skill + "Passive Skills/Mainskill/state3/skillname: label \"Frost Nova\"");
            Assert.Contains(Skill + "Passive Skills/Mainskill/state1/needlevel: label \"skill_tips 9\"", StartPathTests.Screen());
            Assert.Contains(Skill + "Passive Skills/PassiveSkillParent/skill1/state1/skillname: label \"Deep Freeze\"", StartPathTests.Screen());

            // The reset, free below level 30, gives the gold back; reopened, the skill is unlearned.
            StartPathTests.Do("click " + Skill + "Btn_panel/Btn_resetskill");
            StartPathTests.RunUntilShown(Dialog + "Label text: label \"skill reset skill 2\"");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"skill reset skill result 0\"");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"1,000\"");
            // The reset asks for the skills anew; the open window is not redrawn under the player,
            // and one reopened before that answer shows the old levels: a player closes it later.
            StartPathTests.RunFor(1f);
            StartPathTests.Do("click " + Skill + "Btn_panel/Btn_exit");
            StartPathTests.RunUntilClosed(Skill);
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/skill");
            StartPathTests.RunUntilShown(Skill + "Passive Skills/Mainskill/state2/Btn_learnskill/Label1: label \"skill_tips 2\"");

            // Nothing learned, nothing to reset.
            StartPathTests.Do("click " + Skill + "Btn_panel/Btn_resetskill");
            StartPathTests.Do("click " + Dialog + "btnOK");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"skill result ERROR_NORESET\"");
        }
        finally
        {
            servers.Stop();
        }
    }

    // The learned Fire Bolt is the server's hot key of the first slot at the next login (switch
    // role, the same role again); in a dungeon the battle bar's first button shows its icon, the
    // second stays locked.
    [Fact]
    public void ALearnedSkillsHotKeyShowsOnTheBattleBarAfterTheNextLogin()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("skiller02", "Skillb");
            StartPathTests.Do("click " + City + "ui_btn");
            StartPathTests.Do("click " + City + "UI/Grid/skill");
            StartPathTests.RunUntilShown(Skill + "Passive Skills/Mainskill/state2/Btn_learnskill/Label1: label \"skill_tips 2\"");
            StartPathTests.Do("click " + Skill + "Passive Skills/Mainskill/state2/Btn_learnskill");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"900\"");
            StartPathTests.Do("click " + Skill + "Btn_panel/Btn_exit");
            StartPathTests.RunUntilClosed(Skill);

            RankTests.SwitchRole("Skillb");
            StartPathTests.Do("click " + RankTests.Select + "role_list/role_0");
            StartPathTests.Do("click " + RankTests.Select + "Anchor-bottom/Button (Enter)");
            StartPathTests.RunUntilShown(StartPathTests.CityHead + "ResUI/Gold/Label: label \"900\"");
            DungeonTests.EnterForestEdge();
            string bar = FightTests.Skills;
            StartPathTests.RunUntilShown(bar + "group_2/skill_1/icon: texture 11001");
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(bar + "group_3/skill_2/icon"));
        }
        finally
        {
            servers.Stop();
        }
    }
}
