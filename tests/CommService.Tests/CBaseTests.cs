/*
 * Before each test, a two-record dBASE table named stock is built with the dbfcreate and dbfadd
 * tools and then read through CBase. Dispose closes the table and its code base.
 */
using System;
using System.IO;
using NorleRio;
using Xunit;

public class CBaseTests : IDisposable
{
    static readonly string Folder = Path.Combine(StoreDatabase.Folder, "cbase");
    CBase table = new CBase();

    public CBaseTests()
    {
        Directory.CreateDirectory(Folder);
        string file = Path.Combine(Folder, "stock");
        // The second record holds a lowercase t and a dashed date, so the edge cases below have
        // data to read.
        StoreSession.Run("dbfcreate", file + " -s name 20 -n qty 5 0 -n price 8 2 -s flag 1 -s sold 8");
        StoreSession.Run("dbfadd", file + ".dbf Bolts 12 3.25 T 20261130");
        StoreSession.Run("dbfadd", file + ".dbf Nuts -4 0.5 t 2026-11-30");
    }

    public void Dispose()
    {
        table.Close(true);
    }

    [Fact]
    public void ReadsEachRecordAndFieldType()
    {
        // Use accepts the name with or without .dbf and answers 0 on success; field names match
        // regardless of case.
        Assert.Equal(0, table.Use(Path.Combine(Folder, "stock")));
        Assert.Equal("Bolts", table.fetch("NAME"));
        Assert.Equal(12, table.ifetch("qty"));
        Assert.Equal(3.25, table.dfetch("price"));
        Assert.True(table.tfetch("flag"));
        Assert.Equal(new DateTime(2026, 11, 30), table.dtfetch("sold"));
        // skip answers 0 while another record follows and 3 once it moves past the last; a fresh
        // Use puts the table back on the first record.
        Assert.Equal(0, table.skip());
        Assert.Equal("Nuts", table.fetch("name"));
        Assert.Equal(-4, table.ifetch("qty"));
        Assert.Equal(3, table.skip());
        Assert.Equal(0, table.Use(Path.Combine(Folder, "stock.dbf")));
        Assert.Equal("Bolts", table.fetch("name"));
    }

    [Fact]
    public void LogicalIsTrueOnlyForExactTAndBadDatesReadAsNow()
    {
        table.Use(Path.Combine(Folder, "stock"));
        table.skip();
        Assert.False(table.tfetch("flag"));
        DateTime before = DateTime.Now;
        DateTime read = table.dtfetch("sold");
        Assert.InRange(read, before, DateTime.Now);
    }

    [Fact]
    public void FailedOpenAnswers70()
    {
        // A failed open answers 70, leaves data4 at zero and keeps the error on the code base
        // handle.
        Assert.Equal(70, table.Use(Path.Combine(Folder, "missing")));
        Assert.Equal(IntPtr.Zero, (IntPtr)table.data4);
        Assert.NotEqual(0, CodeBase.code4errorCode(table.cbMain, 0));
    }
}
