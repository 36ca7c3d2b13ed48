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

            // Once the role's attack is over (mid-attack it keeps its facing), the stick pushed
            // towards the rune (up is the scene's +z) runs the role into it; a monster's hit at the
            // press leaves the role standing, so the stick is pushed again.
            object role = StartPathTests.ClientCall("FallenTitan.FTPlayerLocal", "Instance");
            System.Type runeType = role.GetType().Assembly.GetType("Runes");
            object rune;
            for (int i = 0; i < 5 && (rune = StartPathTests.EngineCall("UnityEngine.Object", "FindObjectOfType", runeType)) != null; i++)
            {
                StartPathTests.RunUntil(() => role.GetType().GetMethod("currentMotion").Invoke(role, null).ToString() == "RMT_Idle", "the attack over");
                object from = role.GetType().GetProperty("pos").GetValue(role), to = rune.GetType().GetProperty("pos").GetValue(rune);
                float dx = Axis(to, "x") - Axis(from, "x"), dz = Axis(to, "z") - Axis(from, "z");
                float length = System.Math.Max(System.MathF.Sqrt(dx * dx + dz * dz), 0.01f);
                StartPathTests.Do("press " + WalkTests.Stick);
                StartPathTests.Do(string.Format(System.Globalization.CultureInfo.InvariantCulture, "move {0} {1}", 56 * dx / length, 56 * dz / length));
                StartPathTests.RunFor(length / 2);
                StartPathTests.Do("release");
            }
            object runes = role.GetType().Assembly.GetType("RuneMode").GetField("m_RuneData").GetValue(null);
            IList held = (IList)runes.GetType().GetField("m_RunicGrid").GetValue(runes);
            StartPathTests.RunUntil(() => (held = (IList)runes.GetType().GetField("m_RunicGrid").GetValue(runes)).Count > 0, "the role's runes");
            Assert.DoesNotContain(Label, StartPathTests.Screen());
            Assert.Equal(1, held[0].GetType().GetProperty("typeId").GetValue(held[0]));
            Assert.Equal(1, held[0].GetType().GetProperty("num").GetValue(held[0]));
        }
        finally
        {
            servers.Stop();
        }
    }

    static float Axis(object vector, string axis)
    {
        return (float)vector.GetType().GetField(axis).GetValue(vector);
    }
}
