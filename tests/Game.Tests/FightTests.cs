using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using GameServer;
using Xunit;

// A fight in copy 1101: the mage learns Fire Bolt in the city and enters the copy, where the
// server's wolf and scout come and bite, the head's health falls by the figures the client's own
// rules gave their hits, Fire Bolt's cooldown refuses a second cast, a potion heals, and the HUD's
// attack kills both; their gold, picked up, shows in the copy's result.
public class FightTests
{
    public const string Main = "FTSceneManager/FTSceneMain/";
    public const string Hud = Main + "ui/Camera/Panel/";
    public const string Head = Hud + "LeftTop_AnChor/PlayerHead/";
    public const string Skills = Hud + "RightBottom_AnChor/skill/offset/";
    public const string Account = Main + "ui_scene_fbcardnew_fbaccount_ui_new/";
    const string Chooser = Main + "ui_scene_chooseFB_ui/Camera/";
    const string SkillWindow = Main + "ui_scene_newskill_ui/Camera/Panel/skill/";

    // Plays that much game time, frame by frame, as the servers' replies come.
    public static void Play(float seconds)
    {
        int frames = (int)(seconds * 30);
        StartPathTests.RunUntil(() => frames-- <= 0, seconds + " seconds of play");
    }

    // The skill window from the city's menu learns the first skill, then closes.
    public static void LearnFirstSkill()
    {
        string city = Hud + "RightBottom_AnChor/";
        StartPathTests.Do("click " + city + "ui_btn");
        StartPathTests.Do("click " + city + "UI/Grid/skill");
        StartPathTests.RunUntilShown(SkillWindow + "Passive Skills/Mainskill/state2/Btn_learnskill/Label1: label \"skill_tips 2\"");
        StartPathTests.Do("click " + SkillWindow + "Passive Skills/Mainskill/state2/Btn_learnskill");
        StartPathTests.RunUntilShown(SkillWindow + "Passive Skills/Mainskill/state2/Btn_learnskill/Label: label \"skill_tips 3\"");
        StartPathTests.Do("click " + SkillWindow + "Btn_panel/Btn_exit");
        StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(SkillWindow)), "the skill window closed");
    }

    // The chapter's chooser, from the gold's quick buy.
    public static void OpenChooser()
    {
        StartPathTests.Do("click " + StartPathTests.CityHead + "ResUI/Gold/add");
        string way = Main + "ui_dialog_dialog_quickbuy/Camera/AnchorCenter/PanelTable/Table/0/Checkbox";
        StartPathTests.RunUntilShown(way + "/Label: label \"1.Forest Edge\"");
        StartPathTests.Do("click " + way);
        StartPathTests.RunUntilShown(Chooser + "ChooseChapter/offset/Panel/Table/1101/name: label \"Forest Edge\"");
    }

    // The chooser on copy 1101's difficulties.
    public static void OpenCopy()
    {
        OpenChooser();
        StartPathTests.Do("click " + Chooser + "ChooseChapter/offset/Panel/Table/1101");
        StartPathTests.Do("click " + Chooser + "ChooseChapter/offset/enter_btn");
        StartPathTests.RunUntilShown(Chooser + "ChooseDiff/Title: label \"Forest Edge\"");
    }

    // Copy 1101 entered at a difficulty (btn_1 normal, btn_2 hard), up to the HUD's full health
    // (a level-1 mage's, unless told).
    public static void EnterCopy(int difficulty, string health = "380/380")
    {
        OpenCopy();
        StartPathTests.Do("click " + Chooser + "ChooseDiff/offset/Kind/btn_" + difficulty);
        StartPathTests.Do("click " + Chooser + "ChooseDiff/btnsTable/EnterFB");
        StartPathTests.RunUntilShown(Head + "hp_label: label \"" + health + "\"");
    }

    // The HUD's attack, again and again, until what it is for is done.
    public static void AttackUntil(Func<bool> done, string step)
    {
        for (int i = 0; i < 80 && !done(); i++)
        {
            StartPathTests.Do("click " + Skills + "attack/action");
            Play(0.3f);
        }
        StartPathTests.RunUntil(done, step);
    }

    // The HUD's attack, again and again, until the wave is killed and the copy's result shows.
    public static void WinCopy()
    {
        for (int i = 0; i < 60 && !StartPathTests.Screen().Exists(line => line.Contains("battle_result_ui")); i++)
        {
            StartPathTests.Do("click " + Skills + "attack/action");
            Play(0.3f);
        }
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.Contains("battle_result_ui")), "the copy's result");
    }

    // Copy 1101 won by play at its normal difficulty, its three stars with it, and left through
    // its result, a card and the way back to the city.
    public static void WinCopyAndReturn()
    {
        WinCopyAndLeave("380/380");
        StartPathTests.RunUntilShown(StartPathTests.CityHead + "ScaleInfo/Label_Exp: label \"EXP 60%\"");
    }

    // Copy 1101 entered at its normal difficulty with that full health, won, and left by the way back.
    public static void WinCopyAndLeave(string health)
    {
        EnterCopy(1, health);
        WinCopy();
        TurnCardAndReturn(1);
    }

    // The won copy's result ended, its card ButtonCard_N (from 0) turned and the way back taken.
    public static void TurnCardAndReturn(int card)
    {
        StartPathTests.RunUntil(() => StartPathTests.Try("click " + Account + "AnchorBottomRight/GoOnUI"), "the result's end");
        string cards = Main + "ui_scene_fbcardnew_OpenPlateNew/Camera/Panel/";
        StartPathTests.RunUntil(() => StartPathTests.Try("click " + cards + "Cards/ButtonCard_" + card), "the cards dealt");
        StartPathTests.RunUntil(() => StartPathTests.Try("click " + cards + "background/Button/ButtonReturnCity"), "the way back");
    }

    // The damage figures the HUD shows over the roles, each a row of sprite digits; the local
    // player's own carry a sign.
    public static List<int> Hits(bool own)
    {
        List<int> hits = new List<int>();
        List<bool> signs = new List<bool>();
        int last = int.MaxValue;
        foreach (string line in StartPathTests.Screen())
        {
            Match digit = Regex.Match(line, "/DamageViewer/[^:]*/NumMove/num(\\d): sprite white_(\\w+)$");
            if (!digit.Success)
                continue;
            int slot = int.Parse(digit.Groups[1].Value);
            if (slot <= last)
            {
                hits.Add(0);
                signs.Add(false);
            }
            last = slot;
            if (digit.Groups[2].Value == "raduce")
                signs[signs.Count - 1] = true;
            else
                hits[hits.Count - 1] = hits[hits.Count - 1] * 10 + int.Parse(digit.Groups[2].Value);
        }
        return hits.Where((hit, i) => signs[i] == own).ToList();
    }

    public static int HeadHp()
    {
        string line = StartPathTests.Screen().Find(one => one.StartsWith(Head + "hp_label: "));
        return line == null ? -1 : int.Parse(Regex.Match(line, "\"(\\d+)/").Groups[1].Value);
    }

    [Fact]
    public void TheMageFightsTheWolfAndTheScoutWithItsAttackFireBoltAndAPotion()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("fighter01", "Fira");
            LearnFirstSkill();
            EnterCopy(1);
            StartPathTests.RunUntilShown(Skills + "group_2/skill_1/icon: texture 11001");
            StartPathTests.RunUntilShown(Hud + "Plugs/BloodBottle/bottle/count: label \"3\"");

            // The monsters come and bite: the head shows the full health less the figures shown.
            StartPathTests.RunUntil(() => Hits(true).Sum() > 0 && HeadHp() == 380 - Hits(true).Sum(), "the monsters' bites");

            // Fire Bolt casts and cools down; a second cast before the cooldown ends is refused
            // (its count would start again from 4).
            string fireBolt = "click " + Skills + "group_2/skill_1/texture_btn";
            StartPathTests.Do(fireBolt);
            StartPathTests.RunUntilShown(Skills + "group_2/skill_1/cooling_text: label \"4\"");
            StartPathTests.RunUntilShown(Skills + "group_2/skill_1/cooling_text: label \"3\"");
            StartPathTests.Do(fireBolt);
            Play(0.5f);
            Assert.Contains(Skills + "group_2/skill_1/cooling_text: label \"3\"", StartPathTests.Screen());

            // A potion of the copy's three heals through the server.
            int hurt = HeadHp();
            StartPathTests.Do("click " + Hud + "Plugs/BloodBottle/bottle");
            StartPathTests.RunUntilShown(Hud + "Plugs/BloodBottle/bottle/count: label \"2\"");
            StartPathTests.RunUntil(() => HeadHp() > hurt, "the potion's health");

            // The attack kills both; the copy is won and its result shows the gold picked up.
            WinCopy();
            StartPathTests.RunUntilShown(Account + "AnchorBottomLeft/AwardsItem/goldUI/Label_gold: label \"60\"");
        }
        finally
        {
            servers.Stop();
        }
    }
}
