// Stand-in for the OLE DB provider and its Access database, which Mono does not have ("OleDb is
// not implemented"). Only the members SqlConn and SqlStmt call; the work is handed on to
// Mono.Data.Sqlite on the file that the connection string's Data Source names. Compiled into
// CommService.exe off Windows, where its types take the place of System.Data's.
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder csb = new DbConnectionStringBuilder();
            csb.ConnectionString = connectionString;
            object file;
            if (!csb.TryGetValue("Data Source", out file))
            {
                throw new ArgumentException("No Data Source in the connection string");
            }
            sqlite = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
        }

        public ConnectionState State
        {
            get { return sqlite.State; }
        }

        public void Open()
        {
            sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }

        public OleDbTransaction BeginTransaction(IsolationLevel level)
        {
            return new OleDbTransaction(sqlite.BeginTransaction(level));
        }

        public DataTable GetSchema(string collection)
        {
            return GetSchema(collection, new string[0]);
        }

        /// <summary>
        /// "Restrictions" is answered here with the positions Mono.Data.Sqlite takes; every
        /// other collection is Mono.Data.Sqlite's own.
        /// </summary>
        public DataTable GetSchema(string collection, string[] restrictions)
        {
            if (string.Compare(collection, "Restrictions", true) != 0)
            {
                return sqlite.GetSchema(collection, restrictions);
            }
            DataTable result = new DataTable("Restrictions");
            result.Columns.Add("CollectionName");
            result.Columns.Add("RestrictionName");
            result.Columns.Add("RestrictionNumber", typeof(int));
            result.Rows.Add("Tables", "TABLE_SCHEMA", 2);
            result.Rows.Add("Views", "TABLE_SCHEMA", 2);
            result.Rows.Add("Columns", "TABLE_NAME", 3);
            result.Rows.Add("Indexes", "TABLE_NAME", 3);
            result.Rows.Add("IndexColumns", "TABLE_NAME", 3);
            return result;
        }
    }

    public class OleDbTransaction : IDisposable
    {
        internal SqliteTransaction sqlite;

        internal OleDbTransaction(SqliteTransaction transaction)
        {
            sqlite = transaction;
        }

        public void Commit()
        {
            sqlite.Commit();
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }
    }

    public class OleDbCommand
    {
        SqliteCommand sqlite;

        public OleDbCommand(string text, OleDbConnection connection, OleDbTransaction transaction)
        {
            sqlite = new SqliteCommand(FromAccess(text), connection.sqlite);
            if (transaction != null)
            {
                sqlite.Transaction = transaction.sqlite;
            }
        }

        public int CommandTimeout
        {
            get { return sqlite.CommandTimeout; }
            set { sqlite.CommandTimeout = value; }
        }

        public DbDataReader ExecuteReader()
        {
            return sqlite.ExecuteReader();
        }

        /// <summary>
        /// Turns Access date literals #...# outside quoted text into quoted text.
        /// </summary>
        static string FromAccess(string text)
        {
            StringBuilder result = new StringBuilder(text.Length);
            bool quoted = false;
            foreach (char c in text)
            {
                if (c == '\'')
                {
                    quoted = !quoted;
                }
                result.Append(c == '#' && !quoted ? '\'' : c);
            }
            return result.ToString();
        }
    }
}
