/*
 * Drives the plunder feature for a role created with two of three shards, checking shard counts by
 * their colour markup. Red 0 marks a missing shard and green 1 a held one. The test walks the
 * whole cycle: the missing shard's window, the list of holders, a won plunder, a card pick,
 * composing the ingot, then a refused second plunder. OpenList holds the shared path from a shard
 * slot to a populated holder list. Each step waits for its screen line before the next click,
 * because the windows open in sequence. The servers are stopped in the finally block.
 */
using System.Linq;
using GameServer;
using Xunit;

// Plunder from the city's hall menu (NPG_ROB), for a role that starts with two of a gold ingot's
// three shards: the missing shard's window, the list of those holding it, one robbed for energy,
// a card turned after it, then the ingot composed from the three; with its energy spent, a second
// plunder is refused by the client.
public class RobGoodsTests
{
    const string Menu = "FTSceneManager/FTSceneMain/ui/Camera/Panel/RightBottom_AnChor/";
    const string Windows = "FTSceneManager/FTSceneMain/ui_scene_RobGoods_";
    const string Shards = Windows + "RobCompose/Camera/Anchor/Panel/Content/meterialObj/stuff_3/";
    const string List = Windows + "RobList/Camera/Anchor/Panel/";
    const string Row = List + "playerInfoUI/table/OnePlayerTemplete(Clone)/";
    const string Result = Windows + "RobResult/Camera/Anchor/Panel/ResultUI/";

    /// <summary>
    /// Clicks a shard slot, waits for its info window, presses its rob button and waits until the
    /// holder list shows the row named "Goblin Miner", so callers can click a row at once.
    /// </summary>
    static void OpenList(string shard)
    {
        StartPathTests.Do("click " + Shards + shard);
        StartPathTests.RunUntil(() => StartPathTests.Screen().Exists(line => line.StartsWith(Windows + "RobStuffInfo/")), "the shard's window");
        StartPathTests.Do("click " + Windows + "RobStuffInfo/Camera/Anchor/Panel/Content/btnRob");
        StartPathTests.RunUntilShown(Row + "Label_Name: label \"Goblin Miner\"");
    }

    [Fact]
    public void AShardIsPlunderedAndTheIngotComposed()
    {
        GameServers servers = StartPathTests.StartServersAndPlayer(settings =>
        {
            // The settings callback adds goods to every new role, so the role entering the city
            // already holds these two items.
            settings.newRoleGoods.Add(new ServerSettings.Goods { typeId = 1309600001, bag = 19, count = 1 });
            settings.newRoleGoods.Add(new ServerSettings.Goods { typeId = 1309600002, bag = 19, count = 1 });
        });
        try
        {
            StartPathTests.EnterCity("robber01", "Robba");
            StartPathTests.Do("click " + Menu + "ui_btn");
            StartPathTests.Do("click " + Menu + "UI/Grid/rob");
            // Slot 2 is the missing shard, shown as red 0, while slot 1 is held, shown as green 1.
            StartPathTests.RunUntilShown(Shards + "StufftItem_2/label_Num: label \"[ff0000]0[-]\"");
            Assert.Contains(Shards + "StufftItem_1/label_Num: label \"[46fa42]1[-]\"", StartPathTests.Screen());

            OpenList("StufftItem_2");
            // Full energy before the first plunder; the later check after composing shows what
            // that plunder cost.
            StartPathTests.RunUntilShown(List + "BottomContent/ExvTable/Label_ExvValue: label \"10/10\"");
            // All holder rows share the cloned template path, so rows are counted by that prefix
            // rather than by distinct paths.
            Assert.Equal(4, StartPathTests.Screen().Count(line => line.StartsWith(Row + "Label_Name: ")));
            StartPathTests.Do("click " + Row + "btnRobThis");
            StartPathTests.RunUntilShown(Result + "infoUI/imgResult: sprite img_Win");
            Assert.Contains(Result + "infoUI/GoldInfo/Label_Exp: label \"+50\"", StartPathTests.Screen());

            StartPathTests.Do("click " + Result + "cardUI/cardTable/ButtonCard_1");
            // The turned card shows its reward name and count only after the click.
            StartPathTests.RunUntilShown(Result + "cardUI/cardTable/ButtonCard_1/LabelName: label \"color 1Small Healing Potion[-] *2\"");
            StartPathTests.Do("click " + Result + "cardUI/btn_OK");
            // Closing the result window shows the robbed shard as held, which enables the compose
            // button.
            StartPathTests.RunUntilShown(Shards + "StufftItem_2/label_Num: label \"[46fa42]1[-]\"");

            StartPathTests.Do("click " + Windows + "RobCompose/Camera/Anchor/Panel/Content/btn_Compose");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"RobGoods ComposeDone\"");
            // Composing uses up the shards, so slot 0 is checked to read red 0 again.
            StartPathTests.RunUntilShown(Shards + "StufftItem_0/label_Num: label \"[ff0000]0[-]\"");

            // 4 of 10 energy left, a plunder costs 6.
            OpenList("StufftItem_0");
            StartPathTests.RunUntilShown(List + "BottomContent/ExvTable/Label_ExvValue: label \"4/10\"");
            StartPathTests.Do("click " + Row + "btnRobThis");
            StartPathTests.RunUntilShown("FTSceneManager/FTSceneMain/PromptMessage: label \"RobGoods ExvNotEnough\"");
            // The refusal appears as a prompt only; no result window may open.
            Assert.DoesNotContain(StartPathTests.Screen(), line => line.StartsWith(Windows + "RobResult/"));
            StartPathTests.Do("click " + List + "close");
            StartPathTests.Do("click " + Windows + "RobCompose/Camera/Anchor/Panel/close");
            // Both the list and the compose window must be closed before no plunder window lines
            // remain.
            StartPathTests.RunUntil(() => !StartPathTests.Screen().Exists(line => line.StartsWith(Windows)), "the plunder windows closed");
        }
        finally
        {
            servers.Stop();
        }
    }
}
