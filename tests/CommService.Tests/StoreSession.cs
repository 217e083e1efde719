/*
 * Builds the shared setup that both session test classes use. The constructor resets the head
 * office site, writes an old dBase customer file, and points the service's ConnectPath at it. It
 * then starts the service, fills the store database and head office with data for each other, and
 * runs one session, keeping its status text. Dispose undoes the service, head office and
 * ConnectPath changes. The static helpers run external programs and read or write head office
 * files, so tests can set up further sessions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using CommService.DataXfer;

/// <summary>
/// Head office's stand-in and the service, with a store and head office that have something
/// for each other; one session has run between them.
/// </summary>
public class StoreSession : IDisposable
{
    public static readonly string Site = Path.Combine(StoreDatabase.Folder, "DataXfer");
    public static readonly string DBase = Path.Combine(StoreDatabase.Folder, "dbase");

    public readonly RunningService Service;
    public readonly string Status;

    public StoreSession()
    {
        // Stopping head office before deleting the site folder keeps files from earlier runs out
        // of this session.
        HeadOffice("stop");
        if (Directory.Exists(Site))
        {
            Directory.Delete(Site, true);
        }
        HeadOffice("start");
        CustomerFile(DBase, "OLD1", "OLD2");
        new NorleRio.AppSettings(Path.Combine(StoreDatabase.Folder, "CommService.exe")).ChangeKey("ConnectPath", DBase);
        // A constructor that throws leaves no fixture to dispose, so Dispose is called here before
        // rethrowing.
        try
        {
            Service = new RunningService();
            FillStore();
            FillHeadOffice();
            Status = Service.Session();
        }
        catch
        {
            Dispose();
            throw;
        }
    }

    public void Dispose()
    {
        if (Service != null)
        {
            Service.Dispose();
        }
        HeadOffice("stop");
        // ConnectPath is set back to empty so the setting does not stay pointed at the test dBase
        // folder.
        new NorleRio.AppSettings(Path.Combine(StoreDatabase.Folder, "CommService.exe")).ChangeKey("ConnectPath", "");
    }

    public static void Run(string program, string arguments)
    {
        // Runs the program in the store folder and waits for it to exit, so whatever it creates
        // exists before the next step.
        ProcessStartInfo start = new ProcessStartInfo(program, arguments);
        start.WorkingDirectory = StoreDatabase.Folder;
        start.UseShellExecute = false;
        Process.Start(start).WaitForExit();
    }

    public static void HeadOffice(string command)
    {
        // The script gets the command, the site folder and the service executable.
        Run("bash", string.Format("stubs/DataXfer/headoffice.sh {0} \"{1}\" CommService.exe", command, Site));
    }

    /// <summary>
    /// A customer.dbf in folder, with the fields CheckCustomer writes, made with shapelib's tools.
    /// </summary>
    public static void CustomerFile(string folder, params string[] custIds)
    {
        Directory.CreateDirectory(folder);
        string file = Path.Combine(folder, "customer");
        // Each -s flag adds a text field of the given width.
        Run("dbfcreate", "\"" + file + "\" -s cust_id 10 -s st_acctno 10 -s comp_name 40 -s Addr_1 40 -s Addr_2 40 -s Addr_3 40" +
            " -s Post_Code 10 -s Country 20 -s City 30 -s Province 20 -s Bill_Opt 5 -s Srv_Lvl 5 -s Bill_Frt 5 -s Bill_Dt 8");
        foreach (string custId in custIds)
        {
            // Every record gets the same values after its id, in field order.
            Run("dbfadd", "\"" + file + ".dbf\" " + custId + " A Old a b c p co ci pr B S F 20250101");
        }
    }

    public static string HeadOfficeFile(string name)
    {
        string file = Path.Combine(Site, "App_Data", name);
        // A missing file gives an empty string, so a Contains assert fails instead of the read
        // throwing.
        return File.Exists(file) ? File.ReadAllText(file) : string.Empty;
    }

    public static void PutHeadOfficeFile(string name, string text)
    {
        string file = Path.Combine(Site, "App_Data", name);
        // Creates nested folders as needed, such as files/forms for a received file.
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, text);
    }

    static void FillStore()
    {
        // B1 is a shipment with two volumes and a pickup request. B2 has both a send and a delete
        // command. Two outbox rows are unsent and one is already sent. The Gone carrier is
        // expected to be replaced by the download.
        StoreDatabase.Run(@"
INSERT INTO shipment (bol_no, Ship_Date, C_Name, Decl_Val, Pick_Flag, Skids, Weight, Pieces) VALUES ('B1', '2026-12-01 10:00:00', 'Acme', 150.5, 1, 2, 300.25, 4);
INSERT INTO shipment (bol_no, C_Name) VALUES ('B2', 'Zed');
INSERT INTO volume (bol_no, length, width, height, weight) VALUES ('B1', 10, 20, 30, 40);
INSERT INTO volume (bol_no, length, width, height, weight) VALUES ('B1', 1, 2, 3, 4.5);
INSERT INTO commands (command, bol_no) VALUES ('S', 'B1');
INSERT INTO commands (command, bol_no) VALUES ('S', 'B2');
INSERT INTO commands (command, bol_no) VALUES ('D', 'B2');
INSERT INTO commands (command, bol_no, claims_associate, reqdate, heated, phone) VALUES ('P', 'B1', 'Pat', '2026-12-02 09:00:00', 1, '555-0101');
INSERT INTO outbox (MsgFrom, MsgTo, email, subject, message, sent) VALUES ('Store', 'Head', 'head@example.com', 'Hello', 'First', 0);
INSERT INTO outbox (MsgFrom, MsgTo, email, subject, message, sent) VALUES ('Store', 'Ops', 'ops@example.com', 'Again', 'Second', 0);
INSERT INTO outbox (MsgFrom, MsgTo, email, subject, message, sent) VALUES ('Store', 'Old', 'old@example.com', 'Sent', 'Before', 1);
INSERT INTO carrier (Name, cube_fact) VALUES ('Gone', 1);");
        // Serialized with XmlSerializer to result.svy, which the session should send as results
        // and then remove.
        SurveyResult result = new SurveyResult();
        result.Key = 7;
        result.Answers = new string[] { "Yes", "No" };
        using (FileStream stream = File.Create(Path.Combine(StoreDatabase.Folder, "result.svy")))
        {
            new XmlSerializer(typeof(SurveyResult)).Serialize(stream, result);
        }
        Directory.CreateDirectory(Path.Combine(StoreDatabase.Folder, "forms"));
        File.WriteAllText(Path.Combine(StoreDatabase.Folder, "forms", "label.txt"), "old label");
        // Deleting the old copy and survey.svy first means their presence afterwards can only come
        // from the session; File.Delete does nothing when the file is absent.
        File.Delete(Path.Combine(StoreDatabase.Folder, "forms", "label.old"));
        File.Delete(Path.Combine(StoreDatabase.Folder, "survey.svy"));
    }

    /// <summary>
    /// Ten thousand characters, compared in full after download.
    /// </summary>
    public static readonly string NewLabel = new string('L', 10000);

    static void FillHeadOffice()
    {
        // The tempuri.org namespace must match the one the serializer expects, or the lists will
        // not deserialize.
        const string ns = " xmlns=\"http://tempuri.org/\"";
        // Each list has its own version, 2 to 5, so the tests can tell which settings column
        // received which version.
        PutHeadOfficeFile("customers.xml", "<VersionedListOfCustomer" + ns + "><Version>2</Version><Items>" +
            "<Customer><Cust_Id>C1</Cust_Id><Comp_Name>O'Neil Ltd</Comp_Name><City>Halifax</City><Bill_Dt>20261201</Bill_Dt><Last_Used>2026-11-30T08:00:00</Last_Used><Effective>2026-01-01T00:00:00</Effective></Customer>" +
            "<Customer><Cust_Id>C2</Cust_Id><Comp_Name>Second</Comp_Name></Customer></Items></VersionedListOfCustomer>");
        PutHeadOfficeFile("addresses.xml", "<VersionedListOfEmailAddress" + ns + "><Version>3</Version><Items>" +
            "<EmailAddress><MsgTo>Head</MsgTo><Email>head@example.com</Email></EmailAddress></Items></VersionedListOfEmailAddress>");
        PutHeadOfficeFile("prepaid.xml", "<VersionedListOfPrepaid" + ns + "><Version>4</Version><Items>" +
            "<Prepaid><Name>Fast</Name><Account>P1</Account><MinWeight>10</MinWeight><CubeFact>12.5</CubeFact><Pickup>true</Pickup><Email>fast@example.com</Email></Prepaid>" +
            "<Prepaid><Name>Fast</Name><Account>P2</Account></Prepaid></Items></VersionedListOfPrepaid>");
        PutHeadOfficeFile("collect.xml", "<VersionedListOfCollect" + ns + "><Version>5</Version><Items>" +
            "<Collect><Name>Slow</Name><Account>K1</Account><MinWeight>7</MinWeight><CubeFact>9</CubeFact><Cust_Id>C1</Cust_Id></Collect></Items></VersionedListOfCollect>");
        // The suffix matches the Store value 1042 that the service sends in its version info.
        PutHeadOfficeFile("mesgs-1042.xml", "<ArrayOfMesg" + ns + ">" +
            "<Mesg><Mesg_Date>2026-12-10T11:00:00</Mesg_Date><MsgFrom>Head</MsgFrom><Subject>Hours</Subject><Message>Open late</Message></Mesg>" +
            "<Mesg><MsgFrom>Ops</MsgFrom><Subject>Trucks</Subject></Mesg></ArrayOfMesg>");
        PutHeadOfficeFile("pickupstat-1042.xml", "<ArrayOfPickupStat" + ns + ">" +
            "<PickupStat><Bol_No>B1</Bol_No><Accept>true</Accept><Conf_Num>CONF9</Conf_Num><Pick_Date>2026-12-03T14:00:00</Pick_Date></PickupStat></ArrayOfPickupStat>");
        PutHeadOfficeFile("survey.xml", "<Survey" + ns + "><Key>7</Key><Title>Service</Title><Questions><Question><Text>Happy?</Text></Question></Questions></Survey>");
        PutHeadOfficeFile("files/forms/label.txt", NewLabel);
    }
}
