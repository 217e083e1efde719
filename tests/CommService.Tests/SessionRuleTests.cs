/*
 * Checks edge-case rules by running further sessions after the shared StoreSession fixture's first
 * session. A session with nothing newer to download changes nothing. Customers still load without
 * the dBase file. A withdrawn survey removes survey files. A failed upload stops the remaining
 * steps but still ends the session. An unreachable head office is logged. Each test first changes
 * store rows or head office files, then calls Service.Session and inspects the returned status
 * text and the store.
 */
using System;
using System.IO;
using NorleRio;
using Xunit;

public class SessionRuleTests : IClassFixture<StoreSession>
{
    StoreSession session;
    SqlStmt store = new SqlStmt("mainconn");

    public SessionRuleTests(StoreSession session)
    {
        this.session = session;
    }

    /// <summary>
    /// Joins the id and version columns of every row in the listed tables with the four front-end
    /// counts into one string, so two equal snapshots mean no listed row, version or count changed
    /// in between.
    /// </summary>
    string Snapshot()
    {
        string result = string.Empty;
        foreach (string table in new[] { "settings", "customer", "AddressBook", "prepaid", "carrier", "collect", "Inbox" })
        {
            // DoSQL returns whether a first row exists and dbSkip whether it moved to another, so
            // the loop visits each row and skips an empty table.
            for (bool row = store.DoSQL("SELECT * FROM " + table + " ORDER BY 1"); row; row = store.dbSkip())
            {
                result += table + store.fetch("id") + store.fetch("cust_version") + store.fetch("prepaid_version") + ";";
            }
        }
        CommObject frontEnd = session.Service.FrontEnd();
        return result + frontEnd.AddressCount + frontEnd.CustomerCount + frontEnd.MessageCount + frontEnd.FileCount;
    }

    [Fact]
    public void VersionsThatAreNotOlderBringNothing()
    {
        string before = Snapshot();
        // Read before the session so the final assert can show the session left versions.xml as it
        // was.
        string versions = StoreSession.HeadOfficeFile("versions.xml");
        string status = session.Service.Session();
        Assert.Contains("Done...", status);
        Assert.DoesNotContain("Receiving", status);
        Assert.Equal(before, Snapshot());
        Assert.Equal(versions, StoreSession.HeadOfficeFile("versions.xml"));
    }

    [Fact]
    public void WithoutTheDBaseFileCustomersStillGoIntoTheTable()
    {
        // With customer.dbf gone, the session must still fill the customer table, and the last
        // assert shows the session does not create the file again.
        File.Delete(Path.Combine(StoreSession.DBase, "customer.dbf"));
        // Version 6 is above the 2 loaded by the fixture session, so this list counts as newer and
        // C3 replaces the earlier rows.
        StoreSession.PutHeadOfficeFile("customers.xml", "<VersionedListOfCustomer xmlns=\"http://tempuri.org/\"><Version>6</Version><Items>" +
            "<Customer><Cust_Id>C3</Cust_Id></Customer></Items></VersionedListOfCustomer>");
        string status = session.Service.Session();
        Assert.Contains("Sending shipments", status);
        Assert.True(store.DoSQL("SELECT * FROM customer"));
        Assert.Equal("C3", store.fetch("cust_id"));
        Assert.False(store.dbSkip());
        Assert.False(File.Exists(Path.Combine(StoreSession.DBase, "customer.dbf")));
    }

    [Fact]
    public void WithdrawnSurveyDeletesTheSurveyFiles()
    {
        // Removing survey.xml at head office withdraws the survey; old.svy shows that other .svy
        // files in the store folder are removed too, not only survey.svy.
        File.Delete(Path.Combine(StoreSession.Site, "App_Data", "survey.xml"));
        File.WriteAllText(Path.Combine(StoreDatabase.Folder, "old.svy"), "old");
        Assert.Contains("Done...", session.Service.Session());
        Assert.False(File.Exists(Path.Combine(StoreDatabase.Folder, "survey.svy")));
        Assert.False(File.Exists(Path.Combine(StoreDatabase.Folder, "old.svy")));
    }

    /// <summary>
    /// A session while head office's data file name is unreadable, so the upload into it fails.
    /// </summary>
    string SessionWithBroken(string name)
    {
        StoreSession.PutHeadOfficeFile(name, "not xml");
        string status = session.Service.Session();
        // Removing the broken file afterwards means the next session can write that upload afresh.
        File.Delete(Path.Combine(StoreSession.Site, "App_Data", name));
        return status;
    }

    [Fact]
    public void FailedUploadKeepsItsCommandRowAndEndsTheSession()
    {
        // The fixture session emptied the commands table, so an S row for B1 is added for the
        // shipment upload to fail on.
        StoreDatabase.Run("INSERT INTO commands (command, bol_no) VALUES ('S', 'B1')");
        string status = SessionWithBroken("shipments.xml");
        Assert.Contains("SaveShipment exception", status);
        // No "Sending pickups" but a "Done..." shows the failure skips every later step while the
        // session still finishes.
        Assert.DoesNotContain("Sending pickups", status);
        Assert.Contains("Done...", status);
        Assert.True(store.DoSQL("SELECT * FROM commands WHERE command = 'S' AND bol_no = 'B1'"));

        // Reuses the S row kept by the failed shipment upload; a failing volumes upload must leave
        // it in place as well.
        status = SessionWithBroken("volumes.xml");
        Assert.Contains("SaveVolumes exception", status);
        Assert.True(store.DoSQL("SELECT * FROM commands WHERE command = 'S' AND bol_no = 'B1'"));

        StoreDatabase.Run("INSERT INTO commands (command, bol_no) VALUES ('P', 'B1')");
        status = SessionWithBroken("pickups.xml");
        Assert.Contains("SavePickup exception", status);
        Assert.DoesNotContain("Sending emails", status);
        Assert.Contains("Done...", status);
        Assert.True(store.DoSQL("SELECT * FROM commands WHERE command = 'P' AND bol_no = 'B1'"));

        // This unsent row must stay at sent = 0 when the email upload fails.
        StoreDatabase.Run("INSERT INTO outbox (MsgFrom, MsgTo, email, subject, message, sent) VALUES ('Store', 'Head', 'head@example.com', 'Late', 'Third', 0)");
        status = SessionWithBroken("emails.xml");
        Assert.Contains("SaveEmails() exception", status);
        Assert.DoesNotContain("Checking for new files", status);
        Assert.Contains("Done...", status);
        Assert.True(store.DoSQL("SELECT * FROM outbox WHERE sent = 0"));
    }

    [Fact]
    public void WithHeadOfficeDownTheErrorsAreLoggedAndTheSessionEnds()
    {
        StoreSession.HeadOffice("stop");
        string status = session.Service.Session();
        // Restarted before the asserts so a failing assertion cannot leave head office down for
        // the other tests.
        StoreSession.HeadOffice("start");
        Assert.Contains("Version Info exception", status);
        Assert.Contains("Done...", status);
        // The same error must also reach CommService.log, not only the status text.
        Assert.Contains("Version Info exception", StoreDatabase.Log("CommService.log"));
    }
}
