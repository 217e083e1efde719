/*
 * Checks the results of the one session the StoreSession fixture ran, so no test here calls
 * Session itself. Each test reads the store database, the dBase customer file, the store folder or
 * the files head office kept, and compares them with what the fixture put on each side. Downloads
 * should land in the store tables with their list versions in settings. Uploads should reach head
 * office and their command or outbox rows should be cleared or marked. The status log should list
 * every step in order.
 */
using System;
using System.IO;
using NorleRio;
using Xunit;

public class SessionTests : IClassFixture<StoreSession>
{
    StoreSession session;
    SqlStmt store = new SqlStmt("mainconn");

    public SessionTests(StoreSession session)
    {
        this.session = session;
    }

    /// <summary>
    /// Counts result rows by stepping with dbSkip until it returns false; a query with no rows
    /// gives 0.
    /// </summary>
    int Count(string sql)
    {
        int count = 0;
        for (bool row = store.DoSQL(sql); row; row = store.dbSkip())
        {
            count++;
        }
        return count;
    }

    int StoreVersion(string name)
    {
        // Reads the version columns from the first settings row; the tests expect the versions 2
        // to 5 set in FillHeadOffice to come back here.
        store.DoSQL("SELECT * FROM settings");
        return store.ifetch(name);
    }

    [Fact]
    public void SessionIsLoggedFromDialingToDone()
    {
        // The status text begins with the day's date.
        Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), session.Status);
        int at = 0;
        // Each line is searched from where the previous one was found, so the test fails if a step
        // is missing or out of order.
        foreach (string line in new[] { "Dialing...", "Connected, connecting to service: http://127.0.0.1:8088/Service1.asmx", "Sending Version Information",
            "Receiving new customer file", "Receiving new Email Address file", "Receiving new Prepaid accounts", "Receiving new Collect accounts",
            "Saving messages", "Saving pickup status", "Saving survey", "Sending survey result", "Sending shipments", "Sending pickups",
            "Sending emails", "Receiving: forms/label.txt", "Disconnecting...", "Done..." })
        {
            at = session.Status.IndexOf(line, at);
            Assert.True(at >= 0, line);
        }
        // Even a session that reaches "Done..." must have logged no exception.
        Assert.DoesNotContain("exception", StoreDatabase.Log("CommService.log"));
    }

    [Fact]
    public void FrontEndSeesTheCountsRise()
    {
        CommObject frontEnd = session.Service.FrontEnd();
        Assert.Equal(2, frontEnd.AddressCount);
        Assert.Equal(2, frontEnd.CustomerCount);
        Assert.Equal(3, frontEnd.MessageCount);
        Assert.Equal(2, frontEnd.FileCount);
    }

    [Fact]
    public void VersionInfoIsSent()
    {
        string info = StoreSession.HeadOfficeFile("versioninfo.xml");
        // The head office copy of the uploaded version info must carry the store number and the
        // name and value pairs.
        Assert.Contains("<Store>1042</Store>", info);
        Assert.Contains("<Name>5.2.0.0</Name>", info);
        Assert.Contains("<Value>1.0.0.0</Value>", info);
    }

    [Fact]
    public void CustomersAreDownloaded()
    {
        Assert.True(store.DoSQL("SELECT * FROM customer ORDER BY id"));
        Assert.Equal("O'Neil Ltd", store.fetch("Comp_Name"));
        // Bill_Dt keeps the eight-character text it was sent with, while Last_Used is read back as
        // a date and time.
        Assert.Equal("20261201", store.fetch("Bill_Dt"));
        Assert.Equal(new DateTime(2026, 11, 30, 8, 0, 0), store.dtfetch("Last_Used"));
        Assert.True(store.dbSkip());
        Assert.Equal("C2", store.fetch("Cust_Id"));
        // Version 2 from the customer list is stored in settings and reported back to head office
        // in versions.xml.
        Assert.Equal(2, StoreVersion("cust_version"));
        Assert.Contains("<Name>cust</Name>", StoreSession.HeadOfficeFile("versions.xml"));
    }

    [Fact]
    public void CustomersReplaceTheDBaseFileRecords()
    {
        CBase customers = new CBase();
        // Use returns 0 on success; the file made by the fixture with OLD1 and OLD2 must now hold
        // only the two downloaded customers.
        Assert.Equal(0, customers.Use(Path.Combine(StoreSession.DBase, "customer")));
        Assert.Equal(2L, CodeBase.d4recCountDo(customers.data4));
        // Field names are passed in mixed case here, so the lookups must not depend on case.
        Assert.Equal("C1", customers.fetch("CUST_ID"));
        Assert.Equal("O'Neil Ltd", customers.fetch("comp_name"));
        Assert.Equal("Halifax", customers.fetch("City"));
        Assert.Equal(new DateTime(2026, 12, 1), customers.dtfetch("Bill_Dt"));
        Assert.Equal(0, customers.skip());
        Assert.Equal("C2", customers.fetch("cust_id"));
        // C2 was sent without an address, so the field is blank.
        Assert.Equal("", customers.fetch("Addr_1"));
        // skip returns 0 after moving to the next record and 3 once it moves past the last.
        Assert.Equal(3, customers.skip());
        customers.Close(true);
    }

    [Fact]
    public void AddressesAreDownloaded()
    {
        Assert.True(store.DoSQL("SELECT * FROM AddressBook WHERE Name = 'Head' AND Email = 'head@example.com'"));
        Assert.Equal(3, StoreVersion("address_version"));
    }

    [Fact]
    public void PrepaidAccountsAreDownloadedWithTheirCarriers()
    {
        // P1 and P2 both name the carrier Fast, so two prepaid rows produce one carrier row, and
        // the Gone carrier added in FillStore no longer exists.
        Assert.Equal(2, Count("SELECT * FROM prepaid"));
        Assert.True(store.DoSQL("SELECT * FROM prepaid WHERE account = 'P1'"));
        Assert.Equal(10, store.ifetch("min_weight"));
        Assert.Equal(1, Count("SELECT * FROM carrier"));
        Assert.True(store.DoSQL("SELECT * FROM carrier WHERE name = 'Fast'"));
        Assert.Equal(12.5, store.dfetch("cube_fact"));
        Assert.True(store.tfetch("pickup"));
        Assert.Equal(4, StoreVersion("prepaid_version"));
    }

    [Fact]
    public void CollectAccountsAreDownloaded()
    {
        Assert.True(store.DoSQL("SELECT * FROM collect WHERE account = 'K1' AND cust_id = 'C1'"));
        Assert.Equal(9, store.dfetch("cube_fact"));
        Assert.Equal(5, StoreVersion("collect_version"));
    }

    [Fact]
    public void MessagesGoToTheInbox()
    {
        Assert.True(store.DoSQL("SELECT * FROM Inbox WHERE subject = 'Hours'"));
        Assert.Equal("Open late", store.fetch("message"));
        Assert.Equal(new DateTime(2026, 12, 10, 11, 0, 0), store.dtfetch("msgdate"));
        Assert.False(store.tfetch("been_read"));
        // Both messages arrive, including the one sent without a date or body.
        Assert.Equal(2, Count("SELECT * FROM Inbox"));
    }

    [Fact]
    public void PickupConfirmationsMarkTheShipment()
    {
        Assert.True(store.DoSQL("SELECT * FROM shipment WHERE bol_no = 'B1'"));
        Assert.True(store.tfetch("pick_resp"));
        Assert.True(store.tfetch("accept"));
        // Trimmed because the stored confirmation number may carry padding.
        Assert.Equal("CONF9", store.fetch("conf_num").Trim());
        Assert.Equal(new DateTime(2026, 12, 3, 14, 0, 0), store.dtfetch("conf_date"));
    }

    [Fact]
    public void SurveyIsSavedAndResultsSent()
    {
        Assert.Contains(">Service</Title>", File.ReadAllText(Path.Combine(StoreDatabase.Folder, "survey.svy")));
        // result.svy is gone once its answers have been sent.
        Assert.False(File.Exists(Path.Combine(StoreDatabase.Folder, "result.svy")));
        string results = StoreSession.HeadOfficeFile("results.xml");
        Assert.Contains("<Key>7</Key>", results);
        Assert.Contains("<string>No</string>", results);
    }

    [Fact]
    public void ShipmentsWithVolumesAndCancellationsAreSent()
    {
        string shipments = StoreSession.HeadOfficeFile("shipments.xml");
        Assert.Contains("<Bol_No>B1</Bol_No>", shipments);
        Assert.Contains("<Decl_Val>150.5</Decl_Val>", shipments);
        Assert.Contains("<Pick_Flag>true</Pick_Flag>", shipments);
        // B2 had both an S and a D command, so it is not sent, and the last assert shows both
        // kinds of command row are removed.
        Assert.DoesNotContain("<Bol_No>B2</Bol_No>", shipments);
        string volumes = StoreSession.HeadOfficeFile("volumes.xml");
        Assert.Contains("<Weight>4.5</Weight>", volumes);
        Assert.Equal(0, Count("SELECT * FROM commands WHERE command IN ('S', 'D')"));
    }

    [Fact]
    public void PickupsAreSent()
    {
        string pickups = StoreSession.HeadOfficeFile("pickups.xml");
        Assert.Contains("<ClaimsAssociate>Pat</ClaimsAssociate>", pickups);
        Assert.Contains("<ReqDate>2026-12-02T09:00:00</ReqDate>", pickups);
        Assert.Contains("<Heated>true</Heated>", pickups);
        // Once the pickup is sent, the commands table is left empty.
        Assert.Equal(0, Count("SELECT * FROM commands"));
    }

    [Fact]
    public void EmailsAreSentAndMarked()
    {
        string emails = StoreSession.HeadOfficeFile("emails.xml");
        Assert.Contains("<Store>1042</Store>", emails);
        Assert.Contains("<Message>Second</Message>", emails);
        // The row already marked sent is not sent again, yet all three rows end with sent = 1.
        Assert.DoesNotContain("Before", emails);
        Assert.Equal(3, Count("SELECT * FROM outbox WHERE sent = 1"));
    }

    [Fact]
    public void NewFilesAreReceivedKeepingTheOldCopy()
    {
        // The received file replaces the whole label, and the old text is moved to label.old.
        Assert.Equal(StoreSession.NewLabel, File.ReadAllText(Path.Combine(StoreDatabase.Folder, "forms", "label.txt")));
        Assert.Equal("old label", File.ReadAllText(Path.Combine(StoreDatabase.Folder, "forms", "label.old")));
        Assert.Contains("<Name>forms/label.txt</Name>", StoreSession.HeadOfficeFile("received.xml"));
    }
}
