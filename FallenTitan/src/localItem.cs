/*
 * Wraps one SqliteDataReader and reads its current row by column name or by index. The constructor
 * maps every column name to its index once. The getters look up that index and go through
 * getValue, which converts the raw value with Convert.ChangeType in the invariant culture. read()
 * must return true before a column is read, and close() releases the reader.
 */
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
    /// <summary>
    /// Case-insensitive, so "Name" and "name" find the same column; a repeated name keeps its last
    /// index.
    /// </summary>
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

    public int getByColumnName(string name)
    {
        return getByColumnName(name, 0);
    }

    public T getByColumnName<T>(string name, T defaultValue)
    {
        return (T)getValue(getIndex(name), defaultValue, typeof(T));
    }

    public string getByColumnName(string name, string defaultValue)
    {
        return (string)getValue(getIndex(name), defaultValue, typeof(string));
    }

    public int getByIndex(int index, int defaultValue)
    {
        return (int)getValue(index, defaultValue, typeof(int));
    }

    private int getIndex(string name)
    {
        int index;
        return m_Columns.TryGetValue(name, out index) ? index : -1;
    }

    private object getValue(int index, object defaultValue, Type type)
    {
        // A missing name arrives here as -1 and gets the default, as does a database NULL.
        if (index < 0 || index >= m_Reader.FieldCount || m_Reader.IsDBNull(index))
        {
            return defaultValue;
        }
        try
        {
            // For example, the text "12" read as int gives 12. "abc" raises FormatException and
            // 3000000000 as int raises OverflowException, and both return the default.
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
