using System;
using System.Data;
using System.Data.OleDb;

namespace NorleRio
{
    /// <summary>
    /// One statement on its own SqlConn: runs SQL text and keeps the rows of the last query,
    /// read a row at a time. Errors never throw; DoSQL answers false and LastError holds them.
    /// </summary>
    public class SqlStmt
    {
        SqlConn conn;
        DataTable rows;
        int current;

        public string LastError = string.Empty;

        public SqlStmt(string connName)
        {
            conn = new SqlConn(connName);
            conn.AddStmt(this);
        }

        public SqlConn Connection
        {
            get
            {
                return conn;
            }
        }

        public MessLog Mess
        {
            get
            {
                return conn.Mess;
            }
            set
            {
                conn.Mess = value;
            }
        }

        /// <summary>
        /// A query keeps its rows and answers whether there is a first one; any other statement
        /// answers true when it ran. Runs in the connection's open transaction, if any.
        /// </summary>
        public bool DoSQL(string sql)
        {
            bool result = false;
            rows = null;
            current = 0;
            try
            {
                if (!conn.Connected() && !conn.dbConnect())
                {
                    throw new Exception(conn.LastError);
                }
                OleDbCommand cmd = new OleDbCommand(sql, conn.dbConnection, conn.GetTransaction());
                cmd.CommandTimeout = conn.defTimeOut;
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.FieldCount > 0)
                    {
                        rows = new DataTable();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            rows.Columns.Add(reader.GetName(i), typeof(object));
                        }
                        while (reader.Read())
                        {
                            object[] values = new object[reader.FieldCount];
                            reader.GetValues(values);
                            rows.Rows.Add(values);
                        }
                        result = rows.Rows.Count > 0;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
                if (Mess != null)
                {
                    Mess.Flush("DoSQL: " + ex.Message + " in " + sql);
                }
            }
            return result;
        }

        /// <summary>
        /// The current row's value; null when there is no row or no such column.
        /// </summary>
        object Value(string field)
        {
            object result = null;
            if (rows != null && current < rows.Rows.Count && rows.Columns.Contains(field))
            {
                result = rows.Rows[current][field];
                if (Convert.IsDBNull(result))
                {
                    result = null;
                }
            }
            return result;
        }

        public string fetch(string field)
        {
            return myConvert.ToString(Value(field));
        }

        public int ifetch(string field)
        {
            object value = Value(field);
            return value == null ? 0 : Convert.ToInt32(value);
        }

        public double dfetch(string field)
        {
            object value = Value(field);
            return value == null ? 0 : Convert.ToDouble(value);
        }

        public bool tfetch(string field)
        {
            object value = Value(field);
            return value != null && Convert.ToBoolean(value);
        }

        public DateTime dtfetch(string field)
        {
            object value = Value(field);
            return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
        }

        /// <summary>
        /// Moves to the next row; false past the last one.
        /// </summary>
        public bool dbSkip()
        {
            if (rows == null)
            {
                return false;
            }
            current++;
            return current < rows.Rows.Count;
        }

        public string FixQuote(string text)
        {
            return text.Replace("'", "''");
        }

        /// <summary>
        /// Closes the statement and its connection.
        /// </summary>
        public void Close()
        {
            Close(true);
        }

        /// <summary>
        /// Drops the rows; SqlConn.Close passes false, as it closes the connection itself.
        /// </summary>
        public void Close(bool closeConnection)
        {
            rows = null;
            current = 0;
            if (closeConnection)
            {
                conn.RemoveStmt(this);
                conn.Close();
            }
        }
    }
}
