using System.IO;
using Mono.Data.Sqlite;

/// <summary>
/// The game's tables: game.db (SQLite) in the save path, where the update unpacks it. open keeps
/// the file open for later calls; getLocalItem runs a query and hands its rows out as a localItem.
/// A failure only returns false: the callers log it.
/// </summary>
public class LocalConifg
{
    private static LocalConifg p_Singleton = null;
    private SqliteConnection m_Connection;
    private string m_Path;

    public static LocalConifg getInstance()
    {
        if (p_Singleton == null)
        {
            p_Singleton = new LocalConifg();
        }
        return p_Singleton;
    }

    public bool open(string name)
    {
        string path = ZalveFen.GTResourceManager.GetSavePath() + "/" + name;
        if (m_Connection != null && m_Path == path)
        {
            return true;
        }
        close();
        if (!File.Exists(path))
        {
            return false;
        }
        try
        {
            m_Connection = new SqliteConnection("Data Source=" + path);
            m_Connection.Open();
            m_Path = path;
            return true;
        }
        catch (System.Exception)
        {
            m_Connection = null;
            return false;
        }
    }

    public void close()
    {
        if (m_Connection != null)
        {
            m_Connection.Close();
            m_Connection = null;
            m_Path = null;
        }
    }

    public bool getLocalItem(string sql, out localItem item)
    {
        return query(sql, null, 0, out item);
    }

    /// <summary>
    /// The rows of table whose id column is id.
    /// </summary>
    public bool getLocalItem(string table, uint id, out localItem item)
    {
        return getLocalItem(table, id, "id", out item);
    }

    /// <summary>
    /// The rows of table whose column is id.
    /// </summary>
    public bool getLocalItem(string table, uint id, string column, out localItem item)
    {
        return query("select * from " + table + " where " + column + " = @id", "@id", id, out item);
    }

    private bool query(string sql, string parameter, uint value, out localItem item)
    {
        item = null;
        if (m_Connection == null)
        {
            return false;
        }
        try
        {
            SqliteCommand command = m_Connection.CreateCommand();
            command.CommandText = sql;
            if (parameter != null)
            {
                command.Parameters.AddWithValue(parameter, value);
            }
            item = new localItem(command.ExecuteReader());
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }
}
