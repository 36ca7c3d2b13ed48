using System;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

/// <summary>
/// The rows of one query on game.db: read() steps to the next row, getByColumnName/getByIndex read
/// a column of it, giving the default when the column is missing, empty or not of that type.
/// </summary>
public class localItem
{
    private SqliteDataReader m_Reader;
    private Dictionary<string, int> m_Columns = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

    public localItem(SqliteDataReader reader)
    {
        m_Reader = reader;
        for (int i = 0; i < reader.FieldCount; ++i)
        {
            m_Columns[reader.GetName(i)] = i;
        }
    }

    public int ColumnCount
    {
        get { return m_Reader.FieldCount; }
    }

    public bool read()
    {
        return m_Reader.Read();
    }

    public void close()
    {
        m_Reader.Close();
    }

    public string getColumnNameByIndex(int index)
    {
        return m_Reader.GetName(index);
    }

    public int getByColumnName(string name, int defaultValue)
    {
        return getByIndex(getIndex(name), defaultValue);
    }

    public float getByColumnName(string name, float defaultValue)
    {
        return getByIndex(getIndex(name), defaultValue);
    }

    public string getByColumnName(string name, string defaultValue)
    {
        return getByIndex(getIndex(name), defaultValue);
    }

    public int getByIndex(int index, int defaultValue)
    {
        return (int)getValue(index, defaultValue, typeof(int));
    }

    public float getByIndex(int index, float defaultValue)
    {
        return (float)getValue(index, defaultValue, typeof(float));
    }

    public string getByIndex(int index, string defaultValue)
    {
        return (string)getValue(index, defaultValue, typeof(string));
    }

    private int getIndex(string name)
    {
        int index;
        return m_Columns.TryGetValue(name, out index) ? index : -1;
    }

    private object getValue(int index, object defaultValue, Type type)
    {
        if (index < 0 || index >= m_Reader.FieldCount || m_Reader.IsDBNull(index))
        {
            return defaultValue;
        }
        try
        {
            return Convert.ChangeType(m_Reader.GetValue(index), type, CultureInfo.InvariantCulture);
        }
        catch (FormatException)
        {
            return defaultValue;
        }
        catch (OverflowException)
        {
            return defaultValue;
        }
    }
}
