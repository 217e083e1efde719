/*
 * Wraps one OleDb connection and answers questions about its tables, columns and indexes.
 * dbConnect resolves the connection string from application configuration or the given text and
 * opens it. StartTransaction and EndTransaction keep at most one ReadCommitted transaction, and it
 * always ends with a commit. Schema calls go through GetRestrictions, which on first use reads the
 * provider's Restrictions collection into SchemaGet, so each collection's restriction array puts
 * the owner or table name in the slot the provider expects. Registered SqlStmt objects are closed
 * when Close tears the connection down.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data;
using System.Data.Common;
using System.Configuration;
using System.Collections;

namespace NorleRio
{
    public class SqlConn
    {
        /// <summary>
        /// These are the lowercase collection and restriction names SetupRestrictions looks for. A
        /// parent collection row counts only with a parent restriction name, and a detail
        /// collection row only with a detail name.
        /// </summary>
        static string[] fCollectionNames = { "tables", "views" };
        static string[] fRestrictionNames = { "owner", "table_schema", "table_schem", "databasename" };
        static string[] fDetailCollectionNames = { "columns", "indexcolumns", "indexes" };
        static string[] fDetailRestrictionNames = { "table", "tablename", "table_name" };

        /// <summary>
        /// Null until dbConnect creates it or the OleDbConnection constructor adopts one; Close
        /// disposes it and resets it to null.
        /// </summary>
        OleDbConnection connDb;
        /// <summary>
        /// Non-null exactly while a transaction begun by StartTransaction is pending.
        /// </summary>
        OleDbTransaction trans;

        /// <summary>
        /// Restriction template for one schema collection: nulls up to the recognized restriction's
        /// position, then that restriction's lowercase name as the last entry.
        /// </summary>
        private class schemaLayout
        {
            public string schemaName;
            public ArrayList Restrictions;
        }

        /// <summary>
        /// Filled by SetupRestrictions; an empty list makes GetRestrictions rebuild it.
        /// </summary>
        private List<schemaLayout> SchemaGet = new List<schemaLayout>();

        /// <summary>
        /// Optional log. When it is null, errors in the methods that report through it are dropped,
        /// apart from LastError in dbConnect.
        /// </summary>
        public MessLog Mess;

        /// <summary>
        /// Resolved connection string, kept between connects so a reopen after Close reuses it
        /// without reading configuration again.
        /// </summary>
        public string ConnectionData = string.Empty;

        public int defTimeOut = 120;
        public int maxErrMess = -1;
        public string LastError = string.Empty;

        /// <summary>
        /// Configuration entry name, or a raw connection string containing Data Source=, used when
        /// dbConnect gets no name.
        /// </summary>
        public string ConfigStr = string.Empty;

        /// <summary>
        /// Registered statements; removed entries leave null slots that AddStmt fills again.
        /// </summary>
        List<SqlStmt> stmts = new List<SqlStmt>();

        public SqlConn(string connStr)
        {
            ConfigStr = connStr;
        }

        public SqlConn()
        {
        }

        public System.Data.OleDb.OleDbConnection dbConnection
        {
            get
            {
                return connDb;
            }
        }
        /// <summary>
        /// Commits any pending transaction first, so calling this twice ends the first transaction
        /// with a commit. With no connection, or if BeginTransaction throws, trans stays null and
        /// InTransaction reports false.
        /// </summary>
        public void StartTransaction()
        {
            EndTransaction();
            if (connDb != null)
            {
                try
                {
                    trans = connDb.BeginTransaction(IsolationLevel.ReadCommitted);
                }
                catch (Exception ex)
                {
                    if (Mess != null)
                    {
                        Mess.Flush("StartTransaction: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// There is no rollback path, so pending work is always committed. trans is cleared even
        /// when Commit throws, and in that case Dispose is skipped.
        /// </summary>
        public void EndTransaction()
        {
            if (trans != null)
            {
                try
                {
                    trans.Commit();
                    trans.Dispose();
                }
                catch (Exception ex)
                {
                    if (Mess != null)
                    {
                        Mess.Flush("EndTransaction: " + ex.Message);
                    }
                }
                trans = null;
            }
        }

        public bool InTransaction()
        {
            return trans != null;
        }

        public OleDbTransaction GetTransaction()
        {
            return trans;
        }

        /// <summary>
        /// Reuses the first null slot before growing the list; the same statement added twice takes
        /// two slots.
        /// </summary>
        public void AddStmt(SqlStmt stmt)
        {
            bool added = false;
            for (int i = 0; i < stmts.Count; i++)
            {
                if (stmts[i] == null)
                {
                    stmts[i] = stmt;
                    added = true;
                    break;
                }
            }
            if (!added)
            {
                stmts.Add(stmt);
            }
        }

        /// <summary>
        /// Nulls only the first matching slot and keeps the list length, so other slots keep their
        /// positions.
        /// </summary>
        public void RemoveStmt(SqlStmt stmt)
        {
            for (int i = 0; i < stmts.Count; i++)
            {
                if (stmts[i] == stmt)
                {
                    stmts[i] = null;
                    return;
                }
            }
        }

        /// <summary>
        /// Builds and opens the connection only when none exists; an existing one is only reopened
        /// if it is not Open. Returns true only when the connection ends up Open. Failures go to
        /// LastError and Mess instead of being thrown.
        /// </summary>
        public bool dbConnect(string configString)
        {
            if (connDb == null)
            {
                try
                {
                    // An empty argument keeps an already resolved ConnectionData, or else resolves
                    // ConfigStr as an entry name; a non-empty argument always re-resolves.
                    if (configString == string.Empty)
                    {
                        if(ConnectionData==string.Empty)
                        {
                            ConnectionData = GetConnectionString(ConfigStr);
                        }
                    }
                    else
                    {
                        ConnectionData = GetConnectionString(configString);
                    }
                    // When resolution left ConnectionData empty and ConfigStr holds Data Source=,
                    // ConfigStr itself is used as the connection string, e.g. "Data
                    // Source=srv;Initial Catalog=db".
                    if (ConnectionData == string.Empty && ConfigStr.Contains("Data Source="))
                    {
                        ConnectionData = ConfigStr;
                    }
                    // The provider check is a case-insensitive substring test. Without a match,
                    // SQLOLEDB is put in front, so the example above becomes
                    // "Provider=SQLOLEDB;Data Source=srv;Initial Catalog=db".
                    if (ConnectionData.ToLower().IndexOf("provider") < 0)
                    {
                        ConnectionData = "Provider=SQLOLEDB;" + ConnectionData;
                    }
                    // connDb is assigned before Open, so if Open throws it stays non-null and the
                    // next call takes the reopen branch with the same string.
                    connDb = new OleDbConnection(ConnectionData);
                    connDb.Open();
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                    if (Mess != null)
                    {
                        Mess.Flush("dbConnect: " + ex.Message);
                    }
                }
            }
            else
            {
                try
                {
                    if (connDb.State != ConnectionState.Open)
                    {
                        connDb.Open();
                    }
                }
                catch (Exception ex)
                {
                    LastError = ex.Message;
                    if (Mess != null)
                    {
                        Mess.Flush("dbConnect: " + ex.Message);
                    }
                }

            }
            bool result = false;
            if (connDb != null)
            {
                result = connDb.State == System.Data.ConnectionState.Open;
            }
            return result;
        }

        public bool dbConnect()
        {
            return dbConnect(string.Empty);
        }

        public bool Connected()
        {
            return connDb != null && connDb.State == ConnectionState.Open;
        }

        /// <summary>
        /// The transaction is committed before the statements and the connection close. stmts is
        /// cleared, so statements have to be added again after a new dbConnect.
        /// </summary>
        public void Close()
        {
            EndTransaction();
            foreach (SqlStmt stmt in stmts)
            {
                if (stmt != null)
                {
                    stmt.Close(false);
                }
            }
            stmts.Clear();

            if (connDb != null)
            {
                connDb.Close();
                connDb.Dispose();
                connDb = null;
            }
        }

        /// <summary>
        /// Drops everything up to the first dot when that dot is not at index 0, then removes
        /// brackets. For example, "[dbo].[Orders]" gives "[Orders]" and then "Orders", and "a.b.c"
        /// gives "b.c".
        /// </summary>
        public string FixUpTable(string tableName)
        {
            string result = tableName;
            int p = result.IndexOf(".");
            if (p > 0)
            {
                result = result.Substring(p + 1);
            }
            result = result.Replace("[", "").Replace("]", "");
            return result;
        }

        /// <summary>
        /// Case-insensitive name match, so "Tables" finds the lowercase entry stored by
        /// SetupRestrictions.
        /// </summary>
        static Predicate<schemaLayout> ByName(string name)
        {
            return delegate(schemaLayout sl)
            {
                return string.Compare(sl.schemaName, name, true) == 0;
            };
        }

        /// <summary>
        /// Needs an open connection, since dbConnection is used directly. A Restrictions row adds
        /// to its collection's template only when its lowercase CollectionName is in a parent or
        /// detail list and its RestrictionName is in the matching name list.
        /// </summary>
        public void SetupRestrictions()
        {
            SchemaGet.Clear();
            DataTable rg = dbConnection.GetSchema("Restrictions");
            if (rg != null)
            {
                List<string> DetailV = new List<string>(fDetailRestrictionNames);
                List<string> ParentV = new List<string>(fRestrictionNames);
                List<string> DetailS = new List<string>(fDetailCollectionNames);
                List<string> ParentS = new List<string>(fCollectionNames);
                foreach (DataRow dr in rg.Rows)
                {
                    string col = dr.fetch("CollectionName").ToLower();
                    // Pass 0 checks the parent lists and pass 1 the detail lists; the break after
                    // a collection match skips the second pass.
                    for (int i = 0; i < 2; i++)
                    {
                        List<string> allowed, required;
                        if (i == 0)
                        {
                            allowed = ParentS;
                            required = ParentV;
                        }
                        else
                        {
                            allowed = DetailS;
                            required = DetailV;
                        }
                        if (allowed.Contains(col))
                        {
                            string rName = dr.fetch("RestrictionName").ToLower();
                            if (required.Contains(rName))
                            {
                                int p = SchemaGet.FindIndex(ByName(col));
                                if (p < 0)
                                {
                                    schemaLayout sl = new schemaLayout();
                                    sl.schemaName = col;
                                    sl.Restrictions = new System.Collections.ArrayList();
                                    SchemaGet.Add(sl);
                                    p = SchemaGet.FindIndex(ByName(col));
                                }
                                // RestrictionNumber counts from one, so n-1 nulls come before the
                                // name: number 3 for columns with table_name gives [null, null,
                                // table_name]. The padding is appended to what the template
                                // already holds, so only the first matching row of a collection
                                // lands at its absolute position.
                                int n = dr.ifetch("RestrictionNumber");
                                n--;
                                for (int j = 0; j < n; j++)
                                {
                                    SchemaGet[p].Restrictions.Add(null);
                                }
                                SchemaGet[p].Restrictions.Add(rName);
                            }
                            break;
                        }
                    }
                }
                rg = null;
            }

        }

        private string[] GetRestrictions(ref string sname, string rest)
        {
            string dummy = string.Empty;
            return GetRestrictions(ref sname, rest, ref dummy);
        }

        /// <summary>
        /// Returns a copy of the cached template with its last slot replaced by rest, and hands the
        /// replaced restriction name back in rname. For example, template [null, table_schema] with
        /// rest "dbo" gives [null, "dbo"] and rname table_schema. An unknown collection or an empty
        /// template gives an empty array and an empty rname.
        /// </summary>
        private string[] GetRestrictions(ref string sname, string rest, ref string rname)
        {
            if (SchemaGet.Count == 0)
            {
                SetupRestrictions();
            }
            string[] result = new string[] { };
            rname = string.Empty;
            int p = SchemaGet.FindIndex(ByName(sname));
            // When the provider has no IndexColumns collection, Indexes is used instead, and the
            // ref parameter tells the caller to query Indexes.
            if (p < 0 && sname == "IndexColumns")
            {
                sname = "Indexes";
                p = SchemaGet.FindIndex(ByName(sname));
            }
            if (p >= 0)
            {
                schemaLayout sl = SchemaGet[p];
                // Copying keeps the cached template unchanged by the slot replacement below.
                ArrayList al = new ArrayList(sl.Restrictions);
                if (al.Count > 0)
                {
                    rname = al[al.Count - 1].ToString();
                    al[al.Count - 1] = rest;
                    result = (string[])al.ToArray(typeof(string));
                }
            }
            return result;
        }

        public string[] GetTableNames()
        {
            return GetTableNames(false, string.Empty, false);
        }
        public string[] GetTableNames(bool view)
        {
            return GetTableNames(view, string.Empty, false);
        }
        public string[] GetTableNames(string owner)
        {
            return GetTableNames(false, owner, false);
        }
        public string[] GetTableNames(bool view, string owner)
        {
            return GetTableNames(view, owner, false);
        }
        /// <summary>
        /// Uses the comparer overload from ArrayExtensions, so the match ignores case; views are
        /// excluded and no owner is given.
        /// </summary>
        public bool tableExists(string tableName)
        {
            return GetTableNames(false, string.Empty, false).Contains(tableName, StringComparer.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Connects if needed and swallows every exception, returning whatever names were gathered
        /// before the failure. all skips the owner restriction and prefixes each name with the
        /// value of the owner column learned from the template, e.g. dbo.Orders.
        /// </summary>
        public string[] GetTableNames(bool view, string owner, bool all)
        {
            List<string> result = new List<string>();
            try
            {
                if (!Connected())
                {
                    dbConnect();
                }
                System.Data.DataTable tblNames = null;
                string getWhat = (view ? "Views" : "Tables");
                string rName = string.Empty;
                // rName is the column whose value becomes the owner prefix when all is set.
                string[] rest = GetRestrictions(ref getWhat, owner, ref rName);
                if (all || rest.Length == 0)
                {
                    tblNames = dbConnection.GetSchema(getWhat);
                }
                else
                {
                    tblNames = dbConnection.GetSchema(getWhat, rest);
                    // A restricted query with no rows, such as one with an empty or unmatched
                    // owner, falls back to the unrestricted list.
                    if (tblNames.Rows.Count == 0)
                    {
                        tblNames = dbConnection.GetSchema(getWhat);
                    }
                }
                foreach (System.Data.DataRow dr in tblNames.Rows)
                {
                    string pref;
                    if (all)
                    {
                        pref = dr.sfetch(rName);
                        if (pref.Length > 0)
                        {
                            pref += ".";
                        }
                    }
                    else
                    {
                        pref = string.Empty;
                    }
                    bool ok = true;
                    // In table mode, rows whose TABLE_TYPE is view in any letter case are skipped;
                    // in view mode every row is kept.
                    if (!view)
                    {
                        ok = dr.sfetch("TABLE_TYPE").ToLower() != "view";
                    }
                    if (ok)
                    {
                        result.Add(pref + dr.sfetch("TABLE_NAME"));
                    }
                }
                tblNames = null;
            }
            catch
            {
            }
            return result.ToArray();
        }
        /// <summary>
        /// Looks up the table with its name in the third restriction slot. Returns the second
        /// column of the first row, or empty when there is no row or the value is DBNull. It has no
        /// exception handling of its own.
        /// </summary>
        public string GetOwner(string tableName)
        {
            string result = string.Empty;
            string[] restrictions = { null, null, tableName };
            DataTable tab = dbConnection.GetSchema("Tables", restrictions);
            if (tab.Rows.Count > 0 && !Convert.IsDBNull(tab.Rows[0][1]))
            {
                result = myConvert.ToString(tab.Rows[0][1]);
            }
            return result;
        }
        public DataTable GetSchema(string tableName)
        {
            return GetSchema(tableName, false);
        }
        public string[][] GetSchemasa(string tableName)
        {
            return myConvert.DataTableToStringArray(GetSchema(tableName, false));
        }
        public string[][] GetSchemasa(string tableName, bool index)
        {
            return myConvert.DataTableToStringArray(GetSchema(tableName, index));
        }
        /// <summary>
        /// Scores one index's lowercase column list against the requested fields, ignoring case and
        /// order. It gives 1 when the fields cover the columns exactly, 2 when one column named id
        /// is left over, and 0 otherwise. Matched columns are removed from nFields. For example,
        /// columns [custno, id] with fields [CustNo] leave [id] and give 2; a field given twice
        /// fails on its second occurrence.
        /// </summary>
        private int checkFields(List<string> nFields, string[] fields)
        {
            int result = 0;
            if (nFields.Count > 0)
            {
                bool valid = true;
                foreach (string f in fields)
                {
                    if (nFields.Contains(f.ToLower()))
                    {
                        nFields.Remove(f.ToLower());
                    }
                    else
                    {
                        valid = false;
                        break;
                    }
                }
                if (valid)
                {
                    if (nFields.Count == 0)
                    {
                        result = 1;
                    }
                    else if (nFields.Count == 1 && nFields[0] == "id")
                    {
                        result = 2;
                    }
                }
            }
            return result;
        }

        public string checkIndex(string tableName, string[] fields)
        {
            int dummy;
            return checkIndex(tableName, fields, out dummy);
        }

        /// <summary>
        /// Relies on GetSchema returning index rows sorted by index name, so each index's columns
        /// are consecutive. At each change of index name the previous group is scored: an exact
        /// match wins and stops the scan, while the first index that needs the extra id column is
        /// kept until an exact one turns up. Returns the lowercase index name with idInc 1 or 2, or
        /// empty with idInc 0.
        /// </summary>
        public string checkIndex(string tableName, string[] fields, out int idInc)
        {
            idInc = 0;
            string idIndex = string.Empty;
            if (fields.Length > 0)
            {
                // Sentinel that makes the first row start a group; scoring the still empty list at
                // that point gives 0.
                string curIndex = "-=-=-";
                int vr = 0;
                List<string> nFields = new List<string>();
                System.Data.DataTable idi = GetSchema(tableName, true);
                foreach (System.Data.DataRow idfr in idi.Rows)
                {
                    string retIndex = idfr["index_name"].ToString().ToLower();
                    if (retIndex != curIndex)
                    {
                        vr = checkFields(nFields, fields);
                        nFields.Clear();

                        if (vr > 0)
                        {
                            idInc = vr;
                            if (vr == 1 || idIndex == string.Empty)
                            {
                                idIndex = curIndex;
                            }
                            if (vr == 1)
                            {
                                break;
                            }
                        }
                        curIndex = retIndex;
                    }
                    string cn = idfr["column_name"].ToString().ToLower();
                    nFields.Add(cn);
                }
                // The last index has no following name change, so it is scored here unless an
                // exact match was already found.
                if (idInc != 1)
                {
                    vr = checkFields(nFields, fields);
                    if (vr > 0)
                    {
                        idInc = vr;
                        if (vr == 1 || idIndex == string.Empty)
                        {
                            idIndex = curIndex;
                        }
                    }
                }
            }
            return idIndex;
        }

        string GetUser()
        {
            return getConnKey(new string[] { "user id", "uid" });
        }

        public string getConnKey(string key)
        {
            return getConnKey(new string[] {key});
        }

        /// <summary>
        /// Parses ConnectionData and returns the value of the first key, in the builder's order,
        /// that equals any of keys ignoring case. Returns empty when none does, including when
        /// ConnectionData is empty.
        /// </summary>
        public string getConnKey(string[] keys)
        {
            System.Data.Common.DbConnectionStringBuilder Csb = new System.Data.Common.DbConnectionStringBuilder();
            Csb.ConnectionString = ConnectionData;

            foreach (string lkey in Csb.Keys)
            {
                foreach (string key in keys)
                {
                    if (lkey.ToLower() == key.ToLower())
                    {
                        return (string)Csb[lkey];
                    }
                }
            }
            return string.Empty;
        }
        /// <summary>
        /// Connects if needed, strips the owner and brackets from the name, and queries Columns, or
        /// IndexColumns for an index (Indexes when the provider lacks it). Without a restriction
        /// template nothing is queried and an empty table comes back. Any failure is logged and
        /// also gives an empty table.
        /// </summary>
        public DataTable GetSchema(string tableName, bool index)
        {
            DataTable result = new DataTable();
            try
            {
                if (!Connected())
                {
                    dbConnect();
                }
                tableName = FixUpTable(tableName);
                string getWhat = (index ? "IndexColumns" : "Columns");
                string[] restrictions = GetRestrictions(ref getWhat, tableName);
                if (restrictions.Length > 0)
                {
                    result = dbConnection.GetSchema(getWhat, restrictions);
                }
                // When the index query found nothing, retries Indexes with the table owner in the
                // schema slot, the second.
                if (index && result.Rows.Count == 0 && restrictions.Length > 1)
                {
                    string owner = GetOwner(tableName);
                    if (owner.Length > 0)
                    {
                        restrictions[1] = owner;
                        result = dbConnection.GetSchema("Indexes", restrictions);
                    }
                }
                try
                {
                    // Sorting applies only when the provider returns ORDINAL_POSITION. Index rows
                    // are ordered by index name first, which checkIndex depends on. A failed sort
                    // keeps the unsorted table.
                    if (result.Columns.Contains("ORDINAL_POSITION"))
                    {
                        if (index)
                        {
                            result.DefaultView.Sort = "INDEX_NAME,ORDINAL_POSITION";
                        }
                        else
                        {
                            result.DefaultView.Sort = "ORDINAL_POSITION";
                        }
                        result = result.DefaultView.ToTable();
                    }
                }
                catch
                { }

            }
            catch (Exception ex)
            {
                if (Mess != null)
                {
                    Mess.Flush("FieldList: " + ex.Message);
                }
                result = new DataTable();
            }
            return result;
        }

        /// <summary>
        /// Maps each lowercase column name to its lowercase DATA_TYPE text. If Add throws, as on a
        /// repeated column name, the map holds only the columns before it.
        /// </summary>
        public Dictionary<string, string> TableLayout(string Table)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            DataTable tab = GetSchema(Table, false);
            try
            {

                foreach (DataRow dr in tab.Rows)
                {
                    result.Add(dr["COLUMN_NAME"].ToString().ToLower(), dr["DATA_TYPE"].ToString().ToLower());
                }
            }
            catch { }
            return result;
        }

        /// <summary>
        /// Lowercase column names in the order GetSchema returns them, which is ordinal order when
        /// sorting succeeded.
        /// </summary>
        public string[] FieldList(string Table)
        {
            List<string> fl = new List<string>();
            DataTable tab = GetSchema(Table, false);
            try
            {

                foreach (DataRow dr in tab.Rows)
                {
                    fl.Add(dr["COLUMN_NAME"].ToString().ToLower());
                }
            }
            catch { }
            return fl.ToArray();
        }

        /// <summary>
        /// Compares ignoring case; an unknown table gives an empty schema table and so false.
        /// </summary>
        public bool FieldExist(string Table, string Field)
        {
            bool result = false;
            DataTable tab = GetSchema(Table, false);
            foreach (DataRow dr in tab.Rows)
            {
                if (dr.sfetch("COLUMN_NAME").ToLower() == Field.ToLower())
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        private string GetConnectionString()
        {
            return GetConnectionString(string.Empty);
        }

        /// <summary>
        /// Looks for an exact entry name first, defaulting to DbConnectionString. Next it takes the
        /// first entry in the executable's configuration whose name contains ConnectName
        /// (case-sensitive), then the same search in ConfigurationManager.ConnectionStrings; e.g.
        /// Main would match MainDb. Errors opening the executable configuration are ignored, and
        /// the result is empty when nothing matches.
        /// </summary>
        private string GetConnectionString(string ConnectName)
        {
            if (ConnectName.Length == 0)
            {
                ConnectName = "DbConnectionString";
            }
            ConnectionStringSettings ConnSet = ConfigurationManager.ConnectionStrings[ConnectName];
            if (ConnSet == null)
            {
                try
                {
                    Configuration cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    for (int i = 0; i < cfg.ConnectionStrings.ConnectionStrings.Count; i++)
                    {
                        if (cfg.ConnectionStrings.ConnectionStrings[i].Name.Contains(ConnectName))
                        {
                            ConnSet = cfg.ConnectionStrings.ConnectionStrings[i];
                            break;
                        }
                    }
                }
                catch
                {
                }
                if (ConnSet == null)
                {
                    for (int i = 0; i < ConfigurationManager.ConnectionStrings.Count; i++)
                    {
                        if (ConfigurationManager.ConnectionStrings[i].Name.Contains(ConnectName))
                        {
                            ConnSet = ConfigurationManager.ConnectionStrings[i];
                            break;
                        }
                    }
                }

            }
            if (ConnSet != null)
            {
                return ConnSet.ConnectionString;
            }
            return string.Empty;
        }


        /// <summary>
        /// Adopts an already created connection. ConnectionData stays empty, so getConnKey finds
        /// nothing, and Close will close and dispose this connection.
        /// </summary>
        public SqlConn(OleDbConnection cDb)
        {
            connDb = cDb;
        }
    }
}
