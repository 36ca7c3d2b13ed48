using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;
using Xunit;

public class LocalTableTests
{
    // Builds game.db from the client's game.sql where LocalConifg opens it.
    static void BuildGameDb()
    {
        string path = ZalveFen.GTResourceManager.GetSavePath() + "/game.db";
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        LocalConifg.getInstance().close();
        SqliteConnection.ClearAllPools();
        File.Delete(path);
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Pooling=False"))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "../../../../../001_FallenTitan/data/game.sql"));
            command.ExecuteNonQuery();
        }
    }

    [Fact]
    public void ClientReadersGetTheirRowsFromGameSql()
    {
        BuildGameDb();

        // The mage's main skills (skilltype 0) only: not its passive 11011, nor the warrior's.
        FallenTitan.FTPlayerLocal.roleInfo.m_profession = 1;
        PlayerSkillManager skills = PlayerSkillManager.GetManager();
        skills.ReadPlayerMainSkill();
        Assert.Equal(new[] { 11001, 11002, 11003 }, skills.GetMainSkillInfo().Keys.OrderBy(id => id));
        SkillInfo meteor = skills.GetMainSkillInfo()[11003];
        Assert.Equal("Meteor", meteor.skillname);
        Assert.Equal(5, meteor.need_level);
        Assert.Equal(2, meteor.skillpos);

        Type_Object wand = Local_Type_Object.getInstance().GetObj(1100000003u);
        Assert.Equal("Oak Wand", wand.m_name);
        Assert.Equal(2, wand.m_subkind);

        // Sell price: the object's 50 and the forging level's 80.
        int sell = 0;
        Assert.True(Forge_Local.GetForgeEquipSell(1100000003u, 2, ref sell));
        Assert.Equal(130, sell);
        // The stats are read by position (type_equip's columns 13 to 24): the wand's mp 20,
        // intellect 3 and magattack 18, each raised by level 3's ratio 0.15, truncated.
        List<ForgeProperty> stats = null;
        Assert.True(Forge_Local.GetForgeProp(1100000003u, 3, ref stats));
        Assert.Equal(new[] { 23, 3, 20 }, stats.Select(stat => stat.propValue));
        LocalConifg.getInstance().close();
    }

    [Fact]
    public void LocalConifgReadsARowOfGameDb()
    {
        string path = ZalveFen.GTResourceManager.GetSavePath() + "/game.db";
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.Delete(path);
        using (SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Pooling=False"))
        {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = "create table type_skill (id integer, skillname text, skillpos integer, ratio real);"
                + "insert into type_skill values (7, 'Slash', 2, 1.5), (8, 'Thrust', null, 0.5);";
            command.ExecuteNonQuery();
        }

        LocalConifg config = LocalConifg.getInstance();
        Assert.True(config.open("game.db"));
        localItem item;
        Assert.True(config.getLocalItem("type_skill", 8u, out item));
        Assert.True(item.read());
        Assert.Equal("Thrust", item.getByColumnName("skillname", string.Empty));
        Assert.Equal(-3, item.getByColumnName("skillpos", -3));
        Assert.Equal(0.5f, item.getByColumnName("ratio", 0f));
        Assert.False(item.read());
        item.close();
        config.close();
    }
}
