using System.IO;
using Microsoft.Data.Sqlite;
using Xunit;

public class LocalTableTests
{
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
