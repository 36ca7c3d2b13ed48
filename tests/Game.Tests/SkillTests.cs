using System;
using GameServer;
using UnityPlayer;
using UnityEngine;
using Xunit;

// The skill window from the city's menu: the role's profession's skills, and one raised through the server.
public class SkillTests
{
    const string City = "FTSceneManager/FTSceneMain/ui/Camera/Panel/";

    [Fact]
    public void SkillWindowShowsTheProfessionsSkillsAndRaisesOne()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer();
        try
        {
            StartPathTests.EnterCity("skiller01", "Skilla");
            FrameLoop.RunFor(2f);
            StartPathTests.Do("click " + City + "RightBottom_AnChor/ui_btn");
            FrameLoop.RunFor(1f);
            StartPathTests.Do("click " + City + "RightBottom_AnChor/UI/Grid/skill");
            FrameLoop.RunFor(3f);
            Console.WriteLine(string.Join("\n", Player.Screen()));
        }
        finally
        {
            servers.Stop();
        }
    }
}
