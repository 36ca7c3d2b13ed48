using System.Collections;
using GameServer;
using Xunit;

// A rune in copy 1101: the first monster killed drops it where it stood (its label over it, from
// type_runes); the role walks into it with the joystick, and the server's count of the role's runes
// of that type comes to the rune model, which keeps it (no window of the client shows runes).
public class RuneTests
{
    const string Label = FightTests.Main + "ui/Camera/FightUi/TopShowManager/TopUi_Runes_2/name: label \"[00FF00]Rune of Fury\"";

    [Fact]
    public void TheRuneTheWolfDropsIsPickedUpByWalkingIntoIt()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("runer01", "Runa");
            FightTests.EnterCopy(1);
            for (int i = 0; i < 60 && !StartPathTests.Screen().Contains(Label); i++)
            {
                StartPathTests.Do("click " + FightTests.Skills + "attack/action");
                FightTests.Play(0.3f);
            }
            Assert.Contains(Label, StartPathTests.Screen());

            // Once the role's attack is over (mid-attack it keeps its facing), the stick pushed up
            // and right runs it into the rune.
            object role = StartPathTests.ClientCall("FallenTitan.FTPlayerLocal", "Instance");
            StartPathTests.RunUntil(() => role.GetType().GetMethod("currentMotion").Invoke(role, null).ToString() == "RMT_Idle", "the attack over");
            StartPathTests.Do("press " + WalkTests.Stick);
            StartPathTests.Do("move 40 40");
            object runes = role.GetType().Assembly.GetType("RuneMode").GetField("m_RuneData").GetValue(null);
            IList held = (IList)runes.GetType().GetField("m_RunicGrid").GetValue(runes);
            StartPathTests.RunUntil(() => (held = (IList)runes.GetType().GetField("m_RunicGrid").GetValue(runes)).Count > 0, "the role's runes");
            StartPathTests.Do("release");
            Assert.DoesNotContain(Label, StartPathTests.Screen());
            Assert.Equal(1, held[0].GetType().GetProperty("typeId").GetValue(held[0]));
            Assert.Equal(1, held[0].GetType().GetProperty("num").GetValue(held[0]));
        }
        finally
        {
            servers.Stop();
        }
    }
}
