// Jet stand-in: Access/Jet cannot be had under Mono (its System.Data.OleDb throws "OleDb is not
// implemented"). These are the System.Data.OleDb types and members that the data layer calls,
// handing on to SQLite through Mono.Data.Sqlite; the Data Source of the connection string is the
// SQLite file. Compiled as internal types into each assembly that uses OleDb.
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    internal enum OleDbType { Char }

    internal class OleDbException : Exception
    {
        public OleDbException(string message, Exception inner) : base(message, inner) { }
    }

    internal class OleDbConnection
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            string file = string.Empty;
            foreach (string part in connectionString.Split(';'))
            {
                string[] pair = part.Split(new[] { '=' }, 2);
                if (pair.Length == 2 && pair[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    file = pair[1].Trim().Replace('\\', '/');
            }
            Inner = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
        }

        public void Open()
        {
            try
            {
                Inner.Open();
                // Jet cascades the deletes along the database's relationships; SQLite does so only
                // with its foreign keys on, which it leaves off on each new connection.
                new SqliteCommand("PRAGMA foreign_keys = ON", Inner).ExecuteNonQuery();
            }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }

        public void Close() { Inner.Close(); }
    }

    internal class OleDbParameter
    {
        public object Value;
    }

    internal class OleDbParameterCollection
    {
        internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();

        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter p = new OleDbParameter();
            Items.Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter p = Add(name, OleDbType.Char);
            p.Value = value;
            return p;
        }
    }

    internal class OleDbCommand
    {
        private readonly string _text;
        private readonly OleDbConnection _connection;
        public readonly OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand(string text, OleDbConnection connection)
        {
            _text = text;
            _connection = connection;
        }

        // Jet matches the ? placeholders by position, and so does SQLite.
        private SqliteCommand Build()
        {
            SqliteCommand cmd = new SqliteCommand(_text, _connection.Inner);
            foreach (OleDbParameter p in Parameters.Items)
                cmd.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            try { return Build().ExecuteNonQuery(); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }

        public OleDbDataReader ExecuteReader()
        {
            try { return new OleDbDataReader(Build().ExecuteReader()); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }
    }

    internal class OleDbDataReader
    {
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteDataReader reader) { _reader = reader; }

        public bool Read() { return _reader.Read(); }
        public string GetString(int i) { return _reader.GetString(i); }
        public object GetValue(int i) { return _reader.GetValue(i); }
        public void Close() { _reader.Close(); }
    }
}
