// Stands in for Mono.Data.Sqlite, the engine's SQLite binding; each call hands on to Microsoft.Data.Sqlite.
using System;
using System.Data.Common;

namespace Mono.Data.Sqlite
{
    /// <summary>
    /// Unlike Mono's class, this connection is no DbConnection, so it can't be used where ADO.NET
    /// base types are expected.
    /// </summary>
    public class SqliteConnection : IDisposable
    {
        internal readonly Microsoft.Data.Sqlite.SqliteConnection connection;

        // Takes Mono's forms "URI=file:PATH" and "Data Source=PATH;Version=3".
        public SqliteConnection(string connectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object source;
            // Only the file path is carried over; other settings Mono's connection reads from the
            // string, such as journal mode or read-only, are dropped.
            if (!builder.TryGetValue("data source", out source) && builder.TryGetValue("uri", out source))
            {
                source = source.ToString().Replace("file://", string.Empty).Replace("file:", string.Empty);
            }
            Microsoft.Data.Sqlite.SqliteConnectionStringBuilder target = new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder();
            target.DataSource = Convert.ToString(source);
            connection = new Microsoft.Data.Sqlite.SqliteConnection(target.ToString());
        }

        public void Open()
        {
            connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public SqliteCommand CreateCommand()
        {
            return new SqliteCommand(connection.CreateCommand());
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }

    public class SqliteCommand : IDisposable
    {
        private readonly Microsoft.Data.Sqlite.SqliteCommand command;

        internal SqliteCommand(Microsoft.Data.Sqlite.SqliteCommand command)
        {
            this.command = command;
        }

        public SqliteCommand(string commandText, SqliteConnection connection)
            : this(new Microsoft.Data.Sqlite.SqliteCommand(commandText, connection.connection))
        {
        }

        public string CommandText
        {
            get { return command.CommandText; }
            set { command.CommandText = value; }
        }

        /// <summary>
        /// This gives Microsoft.Data.Sqlite's parameter collection rather than Mono's
        /// SqliteParameterCollection.
        /// </summary>
        public Microsoft.Data.Sqlite.SqliteParameterCollection Parameters
        {
            get { return command.Parameters; }
        }

        public SqliteDataReader ExecuteReader()
        {
            return new SqliteDataReader(command.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            return command.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return command.ExecuteScalar();
        }

        public void Dispose()
        {
            command.Dispose();
        }
    }

    public class SqliteDataReader : IDisposable
    {
        private readonly Microsoft.Data.Sqlite.SqliteDataReader reader;

        internal SqliteDataReader(Microsoft.Data.Sqlite.SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read()
        {
            return reader.Read();
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public string GetName(int i)
        {
            return reader.GetName(i);
        }

        public int GetOrdinal(string name)
        {
            return reader.GetOrdinal(name);
        }

        public object GetValue(int i)
        {
            return reader.GetValue(i);
        }

        public object this[int i]
        {
            get { return reader[i]; }
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public bool IsDBNull(int i)
        {
            return reader.IsDBNull(i);
        }

        public int GetInt32(int i)
        {
            return reader.GetInt32(i);
        }

        public float GetFloat(int i)
        {
            return reader.GetFloat(i);
        }

        public string GetString(int i)
        {
            return reader.GetString(i);
        }

        public void Close()
        {
            reader.Close();
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
