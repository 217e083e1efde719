/*
 * Each test starts from a fresh store database with its own SqlStmt on mainconn, and Dispose
 * closes the statement together with its connection. The tests cover the literals SqlHelper builds
 * and how they read back, null and missing values, errors and logging, transaction visibility, and
 * schema inspection.
 */
using System;
using System.Collections.Generic;
using NorleRio;
using Xunit;

public class DatabaseTests : IDisposable
{
    SqlStmt stmt;

    public DatabaseTests()
    {
        StoreDatabase.Fresh();
        stmt = new SqlStmt("mainconn");
    }

    public void Dispose()
    {
        stmt.Close();
    }

    [Fact]
    public void StatementsRunAndRowsAreReadInTurn()
    {
        SqlHelper helper = new SqlHelper();
        // The quote in B'1 is doubled inside its literal. The second insert sets only bol_no, so
        // every other column of that row stays NULL.
        helper.SafeAdd("bol_no", "B'1");
        helper.SafeAdd("Ship_Date", new DateTime(2026, 3, 4, 5, 6, 7));
        helper.SafeAdd("Pick_Flag", true);
        helper.SafeAdd("Skids", 3);
        helper.SafeAdd("Weight", 12.5);
        Assert.True(stmt.DoSQL(helper.BuildInsert("INSERT INTO shipment")));
        helper.Clear();
        helper.SafeAdd("bol_no", "B2");
        Assert.True(stmt.DoSQL(helper.BuildInsert("INSERT INTO shipment")));

        // The #2026-03-04# literal becomes quoted text. The row whose ship_date is NULL fails the
        // comparison, so only B'1 matches and dbSkip then answers false.
        Assert.True(stmt.DoSQL("SELECT * FROM shipment WHERE ship_date >= #2026-03-04# ORDER BY id"));
        Assert.Equal("B'1", stmt.fetch("bol_no"));
        Assert.Equal(new DateTime(2026, 3, 4, 5, 6, 7), stmt.dtfetch("Ship_Date"));
        Assert.True(stmt.tfetch("pick_flag"));
        Assert.Equal(3, stmt.ifetch("Skids"));
        Assert.Equal(12.5, stmt.dfetch("Weight"));
        Assert.False(stmt.dbSkip());

        Assert.True(stmt.DoSQL("SELECT * FROM shipment ORDER BY id"));
        Assert.True(stmt.dbSkip());
        Assert.Equal("B2", stmt.fetch("bol_no"));
        // NULL columns read as 0, false and DateTime.MinValue, and a missing column reads as an
        // empty string.
        Assert.Equal(0, stmt.ifetch("Skids"));
        Assert.False(stmt.tfetch("Pick_Flag"));
        Assert.Equal(DateTime.MinValue, stmt.dtfetch("Ship_Date"));
        Assert.Equal("", stmt.fetch("no_such_column"));
        Assert.False(stmt.dbSkip());
        // Once past the last row, every fetch sees no current row and answers an empty value.
        Assert.Equal("", stmt.fetch("bol_no"));

        helper.Clear();
        helper.SafeAdd("Description", "it's late");
        helper.SafeAdd("Pick_Flag", false);
        // FixQuote doubles the quote, so the WHERE text matches the stored value B'1.
        Assert.True(stmt.DoSQL(helper.BuildUpdate("UPDATE shipment", "WHERE bol_no = '" + stmt.FixQuote("B'1") + "'")));
        Assert.True(stmt.DoSQL("SELECT * FROM shipment WHERE description = 'it''s late' AND pick_flag = false"));
        // A query that runs but returns no rows still answers false.
        Assert.False(stmt.DoSQL("SELECT * FROM shipment WHERE bol_no = 'none'"));
    }

    [Fact]
    public void ErrorsAnswerFalseAndAreLogged()
    {
        MessLog log = new MessLog("DatabaseTests.log");
        stmt.Mess = log;
        Assert.False(stmt.DoSQL("SELECT * FROM no_such_table"));
        // A failed statement answers false, and LastError keeps the message, which names the
        // table.
        Assert.Contains("no_such_table", stmt.LastError);
        Assert.False(stmt.DoSQL("ALTER TABLE settings ADD cust_version INT"));
        // With Mess set, each failure is appended to DatabaseTests.log under the prefix "DoSQL: ".
        Assert.Contains("DoSQL: ", StoreDatabase.Log("DatabaseTests.log"));

        // An unknown connection name makes DoSQL fail and leaves a non-empty LastError, without
        // throwing.
        SqlStmt missing = new SqlStmt("nosuchconn");
        Assert.False(missing.DoSQL("SELECT * FROM settings"));
        Assert.NotEqual("", missing.LastError);
        missing.Close();
    }

    [Fact]
    public void TransactionsCommitWorkOnTheirConnection()
    {
        SqlConn conn = stmt.Connection;
        Assert.True(conn.dbConnect());
        conn.StartTransaction();
        Assert.True(conn.InTransaction());
        Assert.True(stmt.DoSQL("INSERT INTO volume (bol_no) VALUES ('T1')"));
        // Each SqlStmt builds its own SqlConn, so this statement does not see the uncommitted
        // insert until EndTransaction commits it.
        SqlStmt other = new SqlStmt("mainconn");
        Assert.False(other.DoSQL("SELECT * FROM volume"));
        conn.EndTransaction();
        Assert.False(conn.InTransaction());
        Assert.True(other.DoSQL("SELECT * FROM volume"));
        other.Close();
    }

    [Fact]
    public void InspectsTheShippedSchema()
    {
        SqlConn conn = new SqlConn("mainconn");
        Assert.True(conn.tableExists("SHIPMENT"));
        Assert.False(conn.tableExists("nosuch"));
        Assert.Contains("outbox", conn.GetTableNames());
        // FieldList accepts a dbo-qualified, bracketed name and returns the columns in table
        // order.
        string[] fields = conn.FieldList("dbo.[outbox]");
        Assert.Equal(new[] { "id", "msgfrom", "msgto", "email", "subject", "message", "sent" }, fields);
        Dictionary<string, string> layout = conn.TableLayout("outbox");
        Assert.Equal("bit", layout["sent"]);
        Assert.True(conn.FieldExist("outbox", "SENT"));
        int idInc;
        // checkIndex matches column names regardless of case and returns the name of the index
        // that covers them, or an empty string when no index does.
        Assert.Equal("shipment_bol_no", conn.checkIndex("shipment", new[] { "BOL_NO" }, out idInc));
        Assert.Equal(1, idInc);
        Assert.Equal("", conn.checkIndex("shipment", new[] { "c_code" }));
        conn.Close();
    }
}
