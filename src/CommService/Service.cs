/*
 * Runs as a Windows service that, on a one-second timer, walks a numbered step machine to decide
 * when to go online and then exchanges data with a remote web service. Step 0 polls local tables
 * and a daily time slot. Step 1 opens a status log and the dial helper. Steps 4 to 16 create the
 * web proxy and call one Check or Send method per tick, each advancing on success or jumping to 99
 * to disconnect on failure. Version numbers loaded from the settings table are sent with each
 * download request and written back when newer data arrives. The step is kept in the static
 * SendFlag, which OnStart resets.
 */
using System;
using System.IO;
using System.Xml;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Timers;
using System.Configuration.Install;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Security.Cryptography; 
using System.Windows.Forms;

namespace CommService
{
	/// <summary>
	/// Service host whose timer drives the whole session; all work happens on timer ticks, one step
	/// of Communicate per tick, so no step blocks the next tick for longer than its own work.
	/// </summary>
	public class Service	: System.ServiceProcess.ServiceBase
	{
		/// <summary>
		/// Fires every second once OnStart enables it; each tick is one pass of the step machine,
		/// so tick counts double as rough seconds in the delay counters below.
		/// </summary>
		private System.Timers.Timer mainTimer = new System.Timers.Timer(); // Triggers service send/recieve periodically
        /// <summary>
        /// Web service proxy, created fresh in step 4 of each session and used by every Check and
        /// Send method; it is null until the first session reaches that step.
        /// </summary>
        private CommService.DataXfer.Service1 serv = null;
        /// <summary>
        /// Dial helper created in step 1 and used by step 2 to connect and by step 99 to hang up.
        /// </summary>
        private NorleRio.RASDisplay rasDisplay = null;
        /// <summary>
        /// Writer over the per-session status file; Display writes through it, so it must be opened
        /// in step 1 before any step that calls Display.
        /// </summary>
        private StreamWriter statusStream = null;
        private FileStream fileStream = null;
        /// <summary>
        /// Tick counter for the redial wait in step 3, reset to 0 after each failed dial.
        /// </summary>
        private int delay = 0;
        /// <summary>
        /// Number of failed dials in the current session, reset in step 1; the session is dropped
        /// once it passes 10.
        /// </summary>
        private int retry = 0;
        /// <summary>
        /// Last data version the store holds for each download set; GetSettings loads them from the
        /// settings table, the matching Check method sends it by ref and gets back the server's
        /// version, which is then saved locally and confirmed to the server.
        /// </summary>
        private int address_version;
        private int prepaid_version = 0;
        private int collect_version = 0;
        private int cust_version;
        /// <summary>
        /// Current step of the Communicate state machine, passed by ref on every tick; 0 means idle
        /// and 99 means disconnect.
        /// </summary>
        public static int SendFlag;
        /// <summary>
        /// Counters that start at 1 in OnStart and are incremented here after each successful
        /// address load, message save, customer load or file install.
        /// </summary>
        public static int AddressCount;
        public static int MessageCount;
        public static int CustomerCount;
        public static int FileCount;
        /// <summary>
        /// Ticks left before the next check of the local command and outbox tables; starting at 300
        /// with a post-decrement test, the first check happens on tick 301, about five minutes
        /// after start.
        /// </summary>
        private int checkDelay = 300;
        /// <summary>
        /// Ticks left before the next scan for pickups awaiting a reply, roughly every 15 minutes
        /// at one tick per second.
        /// </summary>
        private int pickupCheckDelay = 900;
        /// <summary>
        /// Set until the first checkDelay expiry so that the service goes online once after start
        /// even when nothing is queued.
        /// </summary>
        private bool powerUp = true;

        private System.ComponentModel.IContainer components;

		public Service()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Loads the stored versions, resets the step and counters, publishes the remoting object
		/// and starts the timer; if the remoting registration throws, the timer is left disabled
		/// and the service never communicates.
		/// </summary>
		protected override void OnStart(string[] args)
		{
            bool startTimer = true;
            // A failed GetSettings only logs here; the versions keep their field defaults until
            // step 5 reloads them.
            if (GetSettings())
            {
                NorleRio.Global.messLog.Flush("Fetched settings");
            }
            else
            {
                NorleRio.Global.messLog.Flush("Unable to get settings");
            }
            // Step 0 makes the first tick an idle check rather than resuming a session.
            SendFlag = 0;
            MessageCount = 1;
            CustomerCount = 1;
            AddressCount = 1;
            FileCount = 1;
            try
            {
                // Listens for remoting calls on TCP port 8082; SingleCall mode creates a new
                // CommObject instance for every incoming call, so that object holds no state
                // between calls.
                TcpChannel chan = new TcpChannel(8082);
                ChannelServices.RegisterChannel(chan, false);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(NorleRio.CommObject), "CommService", WellKnownObjectMode.SingleCall);
            }
            catch
            {
                startTimer = false;
                NorleRio.Global.messLog.Flush("Unable to register Channel for CommService");
            }
            NorleRio.Global.messLog.Flush("Made it past register...");
			mainTimer.Elapsed += new ElapsedEventHandler(this.mainTimer_Tick);
			// The checkDelay and pickupCheckDelay counters and the redial wait assume one tick is
			// one second, so changing this interval rescales all of them.
			mainTimer.Interval = 1000; // do not set greater than a minute - one minute = 60,000
            // AutoReset keeps the timer repeating; mainTimer_Tick disables it around each step so
            // ticks cannot overlap.
            mainTimer.AutoReset = true;
            if (startTimer)
            {
                mainTimer.Enabled = true;
            }
		}
		protected override void OnStop()
		{
            NorleRio.Global.messLog.Flush("Service stopped");
		}
        /// <summary>
        /// Appends a line to the session status file and flushes at once, so a reader sharing the
        /// file sees progress line by line.
        /// </summary>
        private void Display(String mess)
        {
            statusStream.WriteLine(mess);
            statusStream.Flush();
        }
        
        /// <summary>
        /// Downloads the address book when the server reports a newer version, replaces the
        /// AddressBook table with it and confirms the version back. Status stays -1 if the call
        /// throws, which skips all local changes; a zero status means new data is supplied and
        /// address_version has been updated by the call.
        /// </summary>
        private bool CheckAddresses()
        {
            bool success = true;
            int status = -1;
            NorleRio.SqlStmt add_sql = new NorleRio.SqlStmt("mainconn");
            CommService.DataXfer.EmailAddress[] AddressArray = new CommService.DataXfer.EmailAddress[0];
            try
            {
                AddressArray = serv.GetAddresses(NorleRio.MyAppSettings.Other.StoreNo, ref address_version, out status);
            }
            catch (Exception e)
            {
                NorleRio.Global.messLog.Flush("Address exception: " + e.Message);
                Display("Address exception: " + e.Message);
                success = false;
            }


            if (status == 0)
            {
                if (success)
                {
                    try
                    {
                        Display("Receiving new Email Address file");
                        // The table is emptied even when the array is empty, so a new version with
                        // no addresses clears the local book.
                        add_sql.DoSQL("DELETE FROM AddressBook");
                        NorleRio.SqlHelper helper = new NorleRio.SqlHelper();
                        foreach (CommService.DataXfer.EmailAddress address in AddressArray)
                        {
                            helper.Clear();
                            helper.SafeAdd("Name", address.MsgTo);
                            helper.SafeAdd("Email", address.Email);
                            string sql = helper.BuildInsert("INSERT INTO AddressBook");
                            add_sql.DoSQL(sql);
                        }
                        // Saving the version after all inserts means GetSettings on the next
                        // session sends the new version and the same data is not downloaded again.
                        add_sql.DoSQL("UPDATE settings SET address_version = " + address_version.ToString());
                        AddressCount++;
                    }
                    catch
                    {
                        NorleRio.Global.messLog.Flush("Error saving email address");
                        Display("Error saving email address");
                        success = false;
                    }
                    // The version is confirmed to the server even when the local save failed, but
                    // success is already false so the session goes to step 99.
                    try
                    {
                        serv.SetVersion("address", NorleRio.MyAppSettings.Other.StoreNo, address_version, out status);
                    }
                    catch
                    {
                        NorleRio.Global.messLog.Flush("Error setting email version");
                        Display("Error setting email version");
                        success = false;
                    }
                }
            }
            add_sql.Close();
            return success;
        }

        /// <summary>
        /// Same download, replace and confirm pattern as CheckAddresses, for prepaid accounts,
        /// which also seeds the carrier table. Unlike the address book, the local tables and stored
        /// version are left untouched when the server returns no rows, yet the version is still
        /// confirmed.
        /// </summary>
        private bool CheckPrepaid()
        {
            bool success = true;
            int status = -1;
            NorleRio.SqlStmt prepaid_sql = new NorleRio.SqlStmt("mainconn");
            CommService.DataXfer.Prepaid[] PrepaidArray = new CommService.DataXfer.Prepaid[0];
            try
            {
                PrepaidArray = serv.GetPrepaid(NorleRio.MyAppSettings.Other.StoreNo, ref prepaid_version, out status);
            }
            catch (Exception e)
            {
                NorleRio.Global.messLog.Flush("Prepaid exception: " + e.Message);
                Display("Prepaid exception: " + e.Message);
                success = false;
            }


            if (status == 0)
            {
                if (success)
                {
                    try
                    {
                        if (PrepaidArray.Length > 0)
                        {
                            Display("Receiving new Prepaid accounts");
                            // Both tables are emptied before any insert, so the carrier table ends
                            // up holding only carriers named by this download.
                            prepaid_sql.DoSQL("DELETE FROM prepaid");
                            prepaid_sql.DoSQL("DELETE FROM carrier");
                            NorleRio.SqlHelper helper = new NorleRio.SqlHelper();
                            foreach (CommService.DataXfer.Prepaid prepaid in PrepaidArray)
                            {
                                helper.Clear();
                                helper.SafeAdd("Name", prepaid.Name);
                                helper.SafeAdd("Account", prepaid.Account);
                                helper.SafeAdd("Description", prepaid.Description);
                                helper.SafeAdd("defaultcarrier", prepaid.DefaultCarrier);
                                helper.SafeAdd("min_weight", prepaid.MinWeight);
                                string sql = helper.BuildInsert("INSERT INTO prepaid");
                                prepaid_sql.DoSQL(sql);
                                // DoSQL is treated here as true when the select finds a row; a
                                // carrier row is added only for a name not yet present, so when
                                // several prepaid accounts share a name, the first one's cube
                                // factor, pickup, email and minimum weight are kept.
                                if (!prepaid_sql.DoSQL("SELECT * FROM carrier WHERE name = '" + prepaid_sql.FixQuote(prepaid.Name) + "'"))
                                {
                                    helper.Clear();
                                    helper.SafeAdd("Name", prepaid.Name);
                                    helper.SafeAdd("cube_fact", prepaid.CubeFact);
                                    helper.SafeAdd("pickup", prepaid.Pickup);
                                    helper.SafeAdd("email", prepaid.Email);
                                    helper.SafeAdd("min_weight", prepaid.MinWeight);
                                    sql = helper.BuildInsert("INSERT INTO carrier");
                                    prepaid_sql.DoSQL(sql);
                                }
                            }
                            prepaid_sql.DoSQL("UPDATE settings SET prepaid_version = " + prepaid_version.ToString());
                        }
                    }
                    catch
                    {
                        NorleRio.Global.messLog.Flush("Error saving prepaid record");
                        Display("Error saving prepaid record");
                        success = false;
                    }
                    try
                    {
                        serv.SetVersion("prepaid", NorleRio.MyAppSettings.Other.StoreNo, prepaid_version, out status);
                    }
                    catch
                    {
                        NorleRio.Global.messLog.Flush("Error setting prepaid version");
                        Display("Error setting prepaid version");
                        success = false;
                    }
                }
            }
            prepaid_sql.Close();
            return success;
        }

        /// <summary>
        /// Same download, replace and confirm pattern as CheckPrepaid for collect accounts, writing
        /// only the collect table; an empty array leaves the table and stored version unchanged but
        /// the version is still confirmed to the server.
        /// </summary>
        private bool CheckCollect()
        {
            bool success = true;
            int status = -1;
            NorleRio.SqlStmt collectsql = new NorleRio.SqlStmt("mainconn");
            CommService.DataXfer.Collect[] CollectArray = new CommService.DataXfer.Collect[0];
            try
            {
                CollectArray = serv.GetCollect(NorleRio.MyAppSettings.Other.StoreNo, ref collect_version, out status);
            }
            catch (Exception e)
            {
                NorleRio.Global.messLog.Flush("Collect exception: " + e.Message);
                Display("Collect exception: " + e.Message);
                success = false;
            }


            if (status == 0)
            {
                if (success)
                {
                    try
                    {
                        if (CollectArray.Length > 0)
                        {
                            Display("Receiving new Collect accounts");
                            collectsql.DoSQL("DELETE FROM collect");
                            NorleRio.SqlHelper helper = new NorleRio.SqlHelper();
                            foreach (CommService.DataXfer.Collect collect in CollectArray)
                            {
                                helper.Clear();
                                helper.SafeAdd("Name", collect.Name);
                                helper.SafeAdd("Account", collect.Account);
                                helper.SafeAdd("Description", collect.Description);
                                helper.SafeAdd("min_weight", collect.MinWeight);
                                helper.SafeAdd("cube_fact", collect.CubeFact);
                                helper.SafeAdd("cust_id", collect.Cust_Id);
                                string sql = helper.BuildInsert("INSERT INTO collect");
                                collectsql.DoSQL(sql);
                            }
                            collectsql.DoSQL("UPDATE settings SET collect_version = " + collect_version.ToString());
                        }
                    }
                    catch
                    {
                        NorleRio.Global.messLog.Flush("Error saving collect record");
                        Display("Error saving collect record");
                        success = false;
                    }
                    try
                    {
                        serv.SetVersion("collect", NorleRio.MyAppSettings.Other.StoreNo, collect_version, out status);
                    }
                    catch
                    {
                        NorleRio.Global.messLog.Flush("Error setting collect version");
                        Display("Error setting collect version");
                        success = false;
                    }
                }
            }
            collectsql.Close();
            return success;
        }

        /// <summary>
        /// Appends every message the server returns for this store to the Inbox as unread; there is
        /// no version exchange, so whatever the server sends on each call is inserted.
        /// </summary>
        private bool CheckMessages()
        {
  			bool success = true;
            NorleRio.SqlStmt in_sql = new NorleRio.SqlStmt("mainconn");
            CommService.DataXfer.Mesg[] MesgArray = new CommService.DataXfer.Mesg[0];
            try
            {
                MesgArray = serv.GetMesgs(NorleRio.MyAppSettings.Other.StoreNo);
            }
            catch (Exception e)
            {
                NorleRio.Global.messLog.Flush("Messages exception: " + e.Message);
                Display("Messages exception: " + e.Message);
                success = false;
            }

            if (success)
            {
                try
                {
                    if (MesgArray.Length > 0)
                    {
                        Display("Saving messages");
                        NorleRio.SqlHelper helper = new NorleRio.SqlHelper();
                        foreach (CommService.DataXfer.Mesg mess in MesgArray)
                        {
                            helper.Clear();
                            // New rows start unread; the remaining fields come straight from the
                            // downloaded message.
                            helper.SafeAdd("been_read", false);
                            helper.SafeAdd("msgdate", mess.Mesg_Date);
                            helper.SafeAdd("msgfrom", mess.MsgFrom);
                            helper.SafeAdd("subject", mess.Subject);
                            helper.SafeAdd("message", mess.Message);
                            string sql = helper.BuildInsert("INSERT INTO Inbox");
                            in_sql.DoSQL(sql);
                            MessageCount++;
                        }
                    }
                }
                catch
                {
                    NorleRio.Global.messLog.Flush("Error saving message");
                    Display("Error saving message");
                    success = false;
                }
            }
            in_sql.Close();
            return success;
        }

        /// <summary>
        /// Uploads a completed survey answer file if one exists, deleting it only after the upload
        /// succeeds so a failed upload is retried on the next session. The file is deserialized as
        /// a SurveyResult and closed in finally whether or not the upload works.
        /// </summary>
        private void SendResults()
        {
            string old_filename = NorleRio.MessLog.ApplicationPath() + "result.svy";
            if (File.Exists(old_filename))
            {
                bool success = true;
                FileStream fileStream = null;
                try
                {
                    Display("Sending survey result");
                    fileStream = new FileStream(old_filename, FileMode.Open, FileAccess.Read);
                    CommService.DataXfer.SurveyResult SR = new CommService.DataXfer.SurveyResult();
                    System.Xml.Serialization.XmlSerializer mySerializer = new System.Xml.Serialization.XmlSerializer(SR.GetType());
                    SR = (CommService.DataXfer.SurveyResult)mySerializer.Deserialize(fileStream);
                    // The first argument is a fixed number; CheckSurvey passes the same number to
                    // GetStoreSurvey.
                    serv.SaveResults(1234, SR);
                }
                catch (Exception e)
                {
                    success = false;
                    NorleRio.Global.messLog.Flush("SendSurvey: " + e.Message);
                }
                finally
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                }

                if (success)
                {
                    try
                    {
                        // A failed delete is ignored; the file would then be sent again on the
                        // next session.
                        File.Delete(old_filename);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Asks the server for this store's survey. When the returned flag is true, the local
        /// survey.svy and old.svy files are removed; otherwise a returned survey is written to
        /// survey.svy as XML. Results are uploaded through SendResults only after the download part
        /// succeeds.
        /// </summary>
        private bool CheckSurvey()
        {
            bool success = true;
            CommService.DataXfer.Survey SurveyFile = null;
            try
            {
                bool status;
                SurveyFile = serv.GetStoreSurvey(1234, NorleRio.MyAppSettings.Other.StoreNo, out status);
                string filename = NorleRio.MessLog.ApplicationPath() + "survey.svy";
                // The flag being true is handled as a removal request, and any survey object
                // returned with it is ignored.
                if (status)
                {
                    //-- Delete the survey.svy
                    try
                    {
                        File.Delete(filename);
                    }
                    catch
                    {
                    }
                    //-- Delete old survey file
                    try
                    {
                        File.Delete(NorleRio.MessLog.ApplicationPath() + "old.svy");
                    }
                    catch
                    {
                    }
                }
                else
                {
                    if (SurveyFile != null)
                    {
                        Display("Saving survey");
                        // FileMode.Create truncates any earlier survey.svy, so only the latest
                        // survey is kept.
                        FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                        try
                        {
                            System.Xml.Serialization.XmlSerializer mySerializer = new System.Xml.Serialization.XmlSerializer(SurveyFile.GetType());
                            System.Xml.Serialization.XmlSerializerNamespaces ns = new System.Xml.Serialization.XmlSerializerNamespaces();
                            // Registering an empty prefix for the empty namespace stops the
                            // serializer from writing its default xsi and xsd namespace
                            // declarations.
                            ns.Add("", "");
                            mySerializer.Serialize(fileStream, SurveyFile, ns);
                        }
                        catch (Exception e)
                        {
                            // A serialization error is only logged and does not clear success, so
                            // the session continues with a possibly partial survey.svy.
                            NorleRio.Global.messLog.Flush("SaveSurvey: " + e.Message);
                        }
                        finally
                        {
                            fileStream.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                NorleRio.Global.messLog.Flush("GetStoreSurvey: " + e.Message);
                Display("Survey exception: " + e.Message);
                success = false;
            }

            //-- Send back the user results, if there's a results file
            if (success)
            {
                SendResults();
            }

            return success;
        }

        /// <summary>
        /// Downloads pickup confirmations and writes them onto matching local shipments by bill of
        /// lading number; confirmations with no matching shipment are skipped.
        /// </summary>
        private bool CheckPickupStat()
        {
            bool success = true;
            NorleRio.SqlStmt pstatsql = new NorleRio.SqlStmt("mainconn");
            CommService.DataXfer.PickupStat[] PickupStatArray = new CommService.DataXfer.PickupStat[0];
            try
            {
                PickupStatArray = serv.GetPickupStat(NorleRio.MyAppSettings.Other.StoreNo);
            }
            catch (Exception e)
            {
                NorleRio.Global.messLog.Flush("Pickupstat exception: " + e.Message);
                Display("Pickup Status exception: " + e.Message);
                success = false;
            }

            if (success)
            {
                try
                {
                    //-- Add some new fields
                    if (PickupStatArray.Length > 0)
                    { // In case the structure does not exist
                        // Runs before any update so that the conf_date, accept, pick_resp and
                        // conf_num columns the update writes are present; it runs only when there
                        // is something to save.
                        pstatsql.DoSQL("ALTER TABLE shipment ADD conf_date DATETIME");
                        pstatsql.DoSQL("ALTER TABLE shipment ADD accept BIT");
                        pstatsql.DoSQL("ALTER TABLE shipment ADD pick_resp BIT");
                        pstatsql.DoSQL("ALTER TABLE shipment ADD conf_num CHARACTER(25)");
                        Display("Saving pickup status");
                        NorleRio.SqlHelper helper = new NorleRio.SqlHelper();
                        foreach (CommService.DataXfer.PickupStat ps in PickupStatArray)
                        {
                            // DoSQL is treated as true when a shipment with that number exists,
                            // leaving the cursor on it for the id read below.
                            if (pstatsql.DoSQL(string.Format("SELECT id FROM shipment WHERE bol_no = '{0}'", pstatsql.FixQuote(ps.Bol_No))))
                            {
                                helper.Clear();
                                helper.SafeAdd("conf_date", ps.Pick_Date);
                                helper.SafeAdd("accept", ps.Accept);
                                helper.SafeAdd("conf_num", ps.Conf_Num);
                                // Marks the shipment as answered; AnyPickups skips shipments with
                                // pick_resp set, which stops them from triggering further
                                // sessions.
                                helper.SafeAdd("pick_resp", true);
                                int id = pstatsql.ifetch("id");
                                pstatsql.DoSQL(helper.BuildUpdate("UPDATE shipment", string.Format("WHERE id = {0}", id)));
                            }
                        }
                    }
                }
                catch
                {
                    NorleRio.Global.messLog.Flush("Error saving pickup status");
                    Display("Error saving pick status");
                    success = false;
                }
            }
            pstatsql.Close();
            return success;
        }

        /// <summary>
        /// Reports whether any work is queued locally: true if the commands table holds any row,
        /// otherwise true only if the outbox has unsent mail.
        /// </summary>
        private bool AnythingToSend()
        {
            NorleRio.SqlStmt statsql = new NorleRio.SqlStmt("mainconn");
            bool sendflag = false;
            if (!(sendflag = statsql.DoSQL("SELECT * FROM commands")))
            {
                sendflag = statsql.DoSQL("SELECT * FROM outbox WHERE sent = 0");
            }
            statsql.Close();
            return sendflag;
        }

        /// <summary>
        /// Returns true if some pickup shipment dated today or later has had no pickup response and
        /// its ship date is less than 76 minutes before now. For example, with ship_date at 14:00
        /// and the time now 15:00, diff is 60 and a session is requested; at 15:20 diff is 80 and
        /// the shipment is passed over.
        /// </summary>
        private bool AnyPickups()
        {
            NorleRio.SqlStmt statsql = new NorleRio.SqlStmt("mainconn");
            bool sendflag = false;
            // The date is put between # signs in yyyy-MM-dd form, the date literal syntax of the
            // database this statement targets.
            bool have_shipment = statsql.DoSQL(string.Format("SELECT * FROM shipment WHERE pick_flag = true and ship_date >= #{0}#",DateTime.Today.ToString("yyyy-MM-dd")));
            while (have_shipment)
            {
                if (!statsql.tfetch("pick_resp"))
                {
                    // A ship_date later than now gives a negative diff, which is below 76 and so
                    // also requests a session.
                    double diff = DateTime.Now.Subtract(statsql.dtfetch("ship_date")).TotalMinutes;
                    if (diff < 76)
                    {
                        sendflag = true;
                        break;
                    }
                }
                have_shipment = statsql.dbSkip();
            }
            statsql.Close();
            return sendflag;
        }

        /// <summary>
        /// Uploads queued shipment commands in id order, then queued cancellations. For each 'S'
        /// command it reads the shipment row, sends it, then sends all its volume rows; the command
        /// row is deleted only after the volumes are accepted, so an interrupted shipment stays
        /// queued for the next session. Two statement objects are used so that the command cursor
        /// survives the queries made per shipment.
        /// </summary>
        private bool SendShipments()
        {
            bool success = true;
            NorleRio.SqlStmt cmdsql = new NorleRio.SqlStmt("mainconn");
            NorleRio.SqlStmt work = new NorleRio.SqlStmt("mainconn");
            bool shipdata = cmdsql.DoSQL("SELECT * FROM commands WHERE command = 'S' ORDER BY id");
            while (shipdata)
            {
                string bol_no = cmdsql.fetch("bol_no");
                // Fills the work cursor with the shipment whose fields are copied below; the
                // volume query later reuses the same object, so every shipment field must be read
                // before it.
                work.DoSQL("SELECT * FROM shipment WHERE bol_no = '" + work.FixQuote(bol_no) + "'");
                try
                {
                    CommService.DataXfer.Shipment ship = new CommService.DataXfer.Shipment();

                    ship.Bol_No = work.fetch("bol_no");
                    ship.Car_Bol_No = work.fetch("Car_Bol_No");
                    ship.Ship_Date = work.dtfetch("Ship_Date");
                    ship.C_Code = work.fetch("C_Code");
                    ship.C_Name = work.fetch("C_Name");
                    ship.Cust_Id = work.fetch("Cust_Id");
                    ship.Account = work.fetch("Account");
                    ship.St_Name = work.fetch("St_Name");
                    ship.St_Contact = work.fetch("St_Contact");
                    ship.St_Phone = work.fetch("St_Phone");
                    ship.St_Addr_1 = work.fetch("St_Addr_1");
                    ship.St_Addr_2 = work.fetch("St_Addr_2");
                    ship.St_Addr_3 = work.fetch("St_Addr_3");
                    ship.St_Postal = work.fetch("St_Postal");
                    ship.St_Country = work.fetch("St_Country");
                    ship.St_City = work.fetch("St_City");
                    ship.St_Prov = work.fetch("St_Prov");
                    ship.Description = work.fetch("Description");
                    ship.Bill_Opt = work.fetch("Bill_Opt");
                    ship.Bt_Name = work.fetch("Bt_Name");
                    ship.Bt_Addr_1 = work.fetch("Bt_Addr_1");
                    ship.Bt_Addr_2 = work.fetch("Bt_Addr_2");
                    ship.Bt_Addr_3 = work.fetch("Bt_Addr_3");
                    ship.Bt_Postal = work.fetch("Bt_Postal");
                    ship.Bt_Country = work.fetch("Bt_Country");
                    ship.Bt_City = work.fetch("Bt_City");
                    ship.Bt_Prov = work.fetch("Bt_Prov");
                    ship.Decl_Val = work.dfetch("Decl_Val");
                    ship.Pick_Flag = work.tfetch("Pick_Flag");
                    ship.Pick_Date = work.dtfetch("Pick_Date");
                    ship.Pick_Lift_Gate = work.tfetch("Pick_Lift_Gate");
                    ship.Pick_Heat_Cool = work.tfetch("Pick_Heat_Cool");
                    ship.Pick_Email = work.fetch("Pick_Email");
                    ship.Dg_Flag = work.tfetch("Dg_Flag");
                    ship.Dg_Pkgs = work.ifetch("Dg_Pkgs");
                    ship.Dg_Haz_Mat = work.fetch("Dg_Haz_Mat");
                    ship.Dg_Weight = work.dfetch("Dg_Weight");
                    ship.Skids = work.ifetch("Skids");
                    ship.Weight = work.dfetch("Weight");
                    ship.Claims = work.fetch("Claims");
                    ship.Ra_Nums = work.fetch("Ra_Nums");
                    ship.Cube_Factor = work.dfetch("cube_factor");
                    ship.Pieces = work.ifetch("Pieces");
                    ship.Min_Weight = work.ifetch("Min_weight");

                    if (!serv.SaveShipment(ship))
                    {
                        success = false;
                    }
                }
                catch (Exception e)
                {
                    NorleRio.Global.messLog.Flush("SaveShipment exception: " + e.Message);
                    Display("SaveShipment exception: " + e.Message);
                    success = false;
                }

                if (!success)
                {
                    // Stops at the first failed shipment, leaving its command and any later ones
                    // in the table to be tried again.
                    break;
                }
		
                // Fill the data for the volumes associated with this shipment
                // There may be more than one volume!
                bool vol = work.DoSQL("SELECT * FROM volume WHERE bol_no = '" + work.FixQuote(bol_no) + "' ORDER BY id");
                CommService.DataXfer.Volume[] volarray = new CommService.DataXfer.Volume[0];
                while (vol)
                {
                    CommService.DataXfer.Volume volrow = new CommService.DataXfer.Volume();
                    volrow.Bol_No = bol_no;
                    volrow.Length = work.dfetch("length");
                    volrow.Width = work.dfetch("width");
                    volrow.Height = work.dfetch("height");
                    volrow.Weight = work.dfetch("weight");
                    // The array grows by one per volume row, so its length ends equal to the
                    // number of volume rows, possibly zero, and SaveVolumes is still called with
                    // an empty array.
                    Array.Resize(ref volarray, volarray.Length + 1);
                    volarray[volarray.Length - 1] = volrow; 

                    vol = work.dbSkip();
                }
                try
                {
                    if (!serv.SaveVolumes(volarray))
                    {
                        success = false;
                    }
                    else
                    {
                        // The command id is read from cmdsql, whose cursor is still on the current
                        // command because only work ran queries in between.
                        work.DoSQL("DELETE FROM commands WHERE id = " + cmdsql.ifetch("id").ToString());
                    }
                }
                catch (Exception e)
                {
                    NorleRio.Global.messLog.Flush("SaveVolumes exception: " + e.Message);
                    Display("SaveVolumes exception: " + e.Message);
                    success = false;
                }
                shipdata = cmdsql.dbSkip();
            }

            // Send any shipment cancellations
            shipdata = cmdsql.DoSQL("SELECT * FROM commands WHERE command = 'D' ORDER BY id");
            while (shipdata)
            {
                try
                {
                    if (!serv.CancelShipment(cmdsql.fetch("bol_no")))
                    {
                        success = false;
                    }
                    else
                    {
                        work.DoSQL("DELETE FROM commands WHERE id = " + cmdsql.ifetch("id").ToString());
                    }
                }
                catch (Exception e)
                {
                    NorleRio.Global.messLog.Flush("SaveShipment cancel exception: " + e.Message);
                    Display("SaveShipment cancel exception: " + e.Message);
                    success = false;
                }
                if (!success)
                {
                    break;
                }
                shipdata = cmdsql.dbSkip();
            }
            cmdsql.Close();
            work.Close();
            return success;
        }

        /// <summary>
        /// Downloads every file the server has queued for this store in blocks, writing each to a
        /// .tmp beside its target path and swapping it in only when the transfer completes. The
        /// position passed by ref drives the loop: 1 marks the first block, -2 a server read error,
        /// -1 completion, and -3 is set here when the local write fails. It always returns true,
        /// and errors in listing or installing a file are swallowed.
        /// </summary>
        private bool ReceiveFiles()
        {
            int size, pos;
            string[] newfiles = new string[0];
            try
            {
                newfiles = serv.AnyNewFiles(NorleRio.MyAppSettings.Other.StoreNo);
            }
            catch
            {
            }
            for (int i = 0; i < newfiles.Length; i++)
            {
                Display("Receiving: " + newfiles[i]);
                pos = 0;
                while (pos >= 0)
                {
                    // The server updates pos for each block; the loop ends when pos goes negative.
                    byte[] buffer = serv.GetFileBlock(newfiles[i], ref pos, out size);
                    if (pos == -2)
                    {
                        Display("Error reading file!!");
                        break;
                    }
                    else
                    {
                        if (pos == 1)
                        {
                            // On the first block the target folder is created and any .tmp left
                            // from an earlier partial transfer is removed, so blocks are not
                            // appended to stale data.
                            NorleRio.myDirectory.Create(Path.GetDirectoryName(newfiles[i]));
                            File.Delete(Path.ChangeExtension(newfiles[i], ".tmp"));
                        }
                        try
                        {
                            // Each block reopens the temp file in append mode and closes it, so
                            // blocks accumulate in the order received; for a target of
                            // C:\app\x.dll the temp file is C:\app\x.tmp.
                            using (FileStream tf = new FileStream(Path.ChangeExtension(newfiles[i], ".tmp"), FileMode.Append, FileAccess.Write))
                            {
                                tf.Write(buffer, 0, size);
                            }
                        }
                        catch
                        {
                            pos = -3;
                            break;
                        }
                    }
                }
                try
                {
                    // Only a completed transfer is installed: the current file becomes the .old
                    // backup, replacing any older backup, and the .tmp takes its name, so
                    // C:\app\x.dll is kept as C:\app\x.old.
                    if (pos == -1)
                    {
                        if (File.Exists(newfiles[i]))
                        {
                            string backup = Path.ChangeExtension(newfiles[i], ".old");
                            if (File.Exists(backup))
                            {
                                File.Delete(backup);
                            }
                            File.Move(newfiles[i], backup);
                        }
                        File.Move(Path.ChangeExtension(newfiles[i], ".tmp"), newfiles[i]);
                        // Passes the whole file list and the one-based index of the file just
                        // installed.
                        serv.SetNewFiles(NorleRio.MyAppSettings.Other.StoreNo, newfiles, i + 1);
                        FileCount++;
                    }
                }
                catch
                {
                }
            }
            return true;
        }
        /// <summary>
        /// Reports to the server the file versions of the running program and of dmtship.exe in the
        /// same folder; any failure, including a missing file, aborts the session through step 99.
        /// </summary>
        private bool SendVersionInfo()
        {
            bool success = true;
            try
            {
                string path = NorleRio.MessLog.ProgramFile();
                System.Diagnostics.FileVersionInfo commFileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);
                path = Path.GetDirectoryName(path) + "\\dmtship.exe";  // Need to do this, the CommService.exe location will always be the same!
                System.Diagnostics.FileVersionInfo appFileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(path);
                serv.SetVersionInfo(NorleRio.MyAppSettings.Other.StoreNo, appFileInfo.FileVersion, commFileInfo.FileVersion);
            }
            catch (Exception e)
            {
                // The proxy URL is logged with the error to show which endpoint was being called.
                NorleRio.Global.messLog.Flush("Version Info exception: {0} URL: {1}", e.Message, serv.Url);
                Display(string.Format("Version Info exception: {0} URL: {1}", e.Message, serv.Url));
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Uploads queued pickup requests ('P' commands) in id order, building each request from
        /// the command row itself rather than from the shipment table, and deletes each command
        /// once the server accepts it. The first failure stops the loop and leaves the remaining
        /// commands queued.
        /// </summary>
        private bool SendPickups()
        {
            bool success = true;
            NorleRio.SqlStmt cmdsql = new NorleRio.SqlStmt("mainconn");
            NorleRio.SqlStmt work = new NorleRio.SqlStmt("mainconn");
            bool picdata = cmdsql.DoSQL("SELECT * FROM commands WHERE command = 'P' ORDER BY id");
            while (picdata)
            {
                try
                {
                    CommService.DataXfer.Pickup pic = new CommService.DataXfer.Pickup();
                    pic.Bol_No = cmdsql.fetch("bol_no");
                    pic.ClaimsAssociate = cmdsql.fetch("claims_associate");
                    pic.ReqDate = cmdsql.dtfetch("reqdate");
                    pic.Early = cmdsql.dtfetch("early");
                    pic.Latest = cmdsql.dtfetch("latest");
                    pic.Email = cmdsql.fetch("email");
                    pic.Heated = cmdsql.tfetch("heated");
                    pic.LiftGate = cmdsql.tfetch("liftgate");
                    pic.Phone = cmdsql.fetch("phone");
                    pic.Notes1 = cmdsql.fetch("notes1");
                    pic.Notes2 = cmdsql.fetch("notes2");

                    if (!serv.SavePickup(pic))
                    {
                        success = false;
                    }
                    else
                    {
                        work.DoSQL("DELETE FROM commands WHERE id = " + cmdsql.ifetch("id").ToString());
                    }
                }
                catch (Exception e)
                {
                    NorleRio.Global.messLog.Flush("SavePickup exception: " + e.Message);
                    Display("SavePickup exception: " + e.Message);
                    success = false;
                }

                if (!success)
                {
                    break;
                }
                picdata = cmdsql.dbSkip();
            }
            cmdsql.Close();
            work.Close();
            return success;
        }

        /// <summary>
        /// Gathers every unsent outbox row into one array and uploads it in a single call, then
        /// marks those rows sent by id. The ids are collected as a comma list, for example rows 3,
        /// 7 and 12 give "3,7,12", so only rows read here are marked, even if new mail arrives
        /// meanwhile.
        /// </summary>
        private bool SendEmails()
        {
            bool success = true;
            NorleRio.SqlStmt emailsql = new NorleRio.SqlStmt("mainconn");
            bool maildata = emailsql.DoSQL("SELECT * FROM outbox WHERE sent = 0 ORDER BY id");
            CommService.DataXfer.Email[] EmailArray = new CommService.DataXfer.Email[0];
            string nums = "";
            while (maildata)
            {
                CommService.DataXfer.Email mail = new CommService.DataXfer.Email();
                mail.Store = NorleRio.MyAppSettings.Other.StoreNo;
                mail.From = emailsql.fetch("MsgFrom");
                mail.To = emailsql.fetch("MsgTo");
                mail.EmailAddress = emailsql.fetch("email");
                mail.Subject = emailsql.fetch("subject");
                mail.Message = emailsql.fetch("message");
                Array.Resize(ref EmailArray, EmailArray.Length + 1);
                EmailArray[EmailArray.Length - 1] = mail;
                if (nums.Length > 0)
                {
                    nums += ",";
                }
                nums += emailsql.ifetch("id").ToString();
                maildata = emailsql.dbSkip();
            }
            try
            {
                // A false return or an exception leaves all the rows unsent, so the whole batch is
                // sent again on the next session.
                if (!serv.SaveEmails(EmailArray))
                {
                    success = false;
                }
                else
                {
                    emailsql.DoSQL("UPDATE outbox SET sent = 1 WHERE id in (" + nums + ")");
                }
            }
            catch (Exception e)
            {
                NorleRio.Global.messLog.Flush("SaveEmails() exception: " + e.Message);
                Display("SaveEmails() exception: " + e.Message);
                success = false;
            }

            emailsql.Close();
            return success;
        }

        /// <summary>
        /// Downloads the customer list when the server reports a newer version, replaces the SQL
        /// customer table and, when ConnectPath is set, also rebuilds a CodeBase customer file
        /// there. The CodeBase copy is abandoned (indBase false) if opening returns 70, the file
        /// lock fails or the zap reports an error, and the SQL load continues without it. The
        /// version is saved locally and confirmed to the server as in the other Check methods.
        /// </summary>
        private bool CheckCustomer()
        {
            bool success = true;
            int status = -1;
            NorleRio.SqlStmt cust_sql = new NorleRio.SqlStmt("mainconn");
            // Routes this statement's own messages to the shared log.
            cust_sql.Mess = NorleRio.Global.messLog;
            CommService.DataXfer.Customer[] CustArray = new CommService.DataXfer.Customer[0];
            try
            {
                CustArray = serv.GetCustomers(NorleRio.MyAppSettings.Other.StoreNo, ref cust_version, out status);
            }
            catch (Exception e)
            {
                NorleRio.Global.messLog.Flush("Customer exception: " + e.Message);
                Display("Customer exception: " + e.Message);
                success = false;
            }


            if (status == 0)
            {
                if (success)
                {
                    NorleRio.CBase mycust = null;
                    try
                    {
                        Display("Receiving new customer file");
                        cust_sql.DoSQL("DELETE FROM customer");
                        bool indBase = false;
                        if (NorleRio.MyAppSettings.Other.ConnectPath != string.Empty)
                        {
                            indBase = true;
                            try
                            {
                                mycust = new NorleRio.CBase();
                                // The call with 1 is made before opening the file; the open
                                // result, the lock result and the error code are then checked
                                // directly.
                                NorleRio.CodeBase.code4errOff(mycust.cbMain, 1);
                                if (mycust.Use(NorleRio.MyAppSettings.Other.ConnectPath + @"\customer") == 70)
                                {
                                    indBase = false;
                                }
                                else
                                {
                                    if (NorleRio.CodeBase.d4lockFile(mycust.data4) != 0)
                                    {
                                        indBase = false;
                                    }
                                    else
                                    {
                                        // Zaps records 1 through the current record count so the
                                        // file is emptied before the new rows are appended.
                                        NorleRio.CodeBase.d4zap(mycust.data4, 1L, NorleRio.CodeBase.d4recCountDo(mycust.data4));
                                        if (NorleRio.CodeBase.code4errorCode(mycust.cbMain, 0) != 0)
                                        {
                                            indBase = false;
                                        }
                                    }
                                }
                            }
                            catch
                            {
                                indBase = false;
                            }
                        }
                        NorleRio.SqlHelper helper = new NorleRio.SqlHelper();
                        foreach (CommService.DataXfer.Customer vend in CustArray)
                        {
                            helper.Clear();
                            helper.SafeAdd("Cust_Id", vend.Cust_Id);
                            helper.SafeAdd("St_Acctno", vend.St_Acctno);
                            helper.SafeAdd("Comp_Name", vend.Comp_Name);
                            helper.SafeAdd("Addr_1", vend.Addr_1);
                            helper.SafeAdd("Addr_2", vend.Addr_2);
                            helper.SafeAdd("Addr_3", vend.Addr_3);
                            helper.SafeAdd("Post_Code", vend.Post_Code);
                            helper.SafeAdd("Country", vend.Country);
                            helper.SafeAdd("City", vend.City);
                            helper.SafeAdd("Province", vend.Province);
                            helper.SafeAdd("Bill_Opt", vend.Bill_Opt);
                            helper.SafeAdd("Srv_Lvl", vend.Srv_Lvl);
                            helper.SafeAdd("Bill_Frt", vend.Bill_Frt);
                            helper.SafeAdd("Bill_Dt", vend.Bill_Dt);
                            helper.SafeAdd("Last_Used", vend.Last_Used);
                            helper.SafeAdd("Location", vend.Location);
                            helper.SafeAdd("Effective", vend.Effective);
                            string sql = helper.BuildInsert("INSERT INTO customer");
                            cust_sql.DoSQL(sql);
                            // Each customer gets a blank record appended and its fields filled in;
                            // Last_Used, Location and Effective go only to the SQL table.
                            if (indBase)
                            {
                                NorleRio.CodeBase.d4appendBlank(mycust.data4);
                                mycust.replace("cust_id", vend.Cust_Id);
                                mycust.replace("st_acctno", vend.St_Acctno);
                                mycust.replace("comp_name", vend.Comp_Name);
                                mycust.replace("Addr_1", vend.Addr_1);
                                mycust.replace("Addr_2", vend.Addr_2);
                                mycust.replace("Addr_3", vend.Addr_3);
                                mycust.replace("Post_Code", vend.Post_Code);
                                mycust.replace("Country", vend.Country);
                                mycust.replace("City", vend.City);
                                mycust.replace("Province", vend.Province);
                                mycust.replace("Bill_Opt", vend.Bill_Opt);
                                mycust.replace("Srv_Lvl", vend.Srv_Lvl);
                                mycust.replace("Bill_Frt", vend.Bill_Frt);
                                mycust.replace("Bill_Dt", vend.Bill_Dt);
                            }
                        }
                        // Closing with true is done on both the success and the exception path, so
                        // the CodeBase file is not left open or locked after a failed load.
                        if (mycust != null)
                        {
                            mycust.Close(true);
                        }
                        cust_sql.DoSQL("UPDATE settings SET cust_version = " + cust_version.ToString());
                        CustomerCount++;
                    }
                    catch (Exception e)
                    {
                        if (mycust != null)
                        {
                            mycust.Close(true);
                        }
                        string mess = string.Format("Error saving customer: {0}", e.Message);
                        NorleRio.Global.messLog.Flush(mess);
                        Display(mess);
                        success = false;
                    }
                    try
                    {
                        // Reached even after a failed save, as in the other Check methods; success
                        // is already false, so the session still ends at step 99.
                        serv.SetVersion("cust", NorleRio.MyAppSettings.Other.StoreNo, cust_version, out status);
                    }
                    catch
                    {
                        Display("Error setting customer version");
                        success = false;
                    }
                }
            }
            cust_sql.Close();
            return success;
        }

        /// <summary>
        /// Adds the two newer version columns, then reads all four stored versions from the
        /// settings row into the fields used by the Check methods. Any exception closes the
        /// statement and returns false, and fields not yet read keep their previous values.
        /// </summary>
        private bool GetSettings()
        {
            bool success = true;
            NorleRio.SqlStmt setsql = null;
            try
            {
                setsql = new NorleRio.SqlStmt("mainconn");
                // Create Fields if don't exist
                setsql.DoSQL("ALTER TABLE settings ADD prepaid_version INT");
                setsql.DoSQL("ALTER TABLE settings ADD collect_version INT");
                setsql.DoSQL("SELECT * FROM settings");
                cust_version = setsql.ifetch("cust_version");
                address_version = setsql.ifetch("address_version");
                prepaid_version = setsql.ifetch("prepaid_version");
                collect_version = setsql.ifetch("collect_version");
                setsql.Close();
            }
            catch
            {
                if (setsql != null)
                {
                    setsql.Close();
                }
                success = false;
            }
            return success;
        }

		/// <summary>
		/// One tick of the session state machine; step is SendFlag, so the value set here is where
		/// the next tick resumes. Steps 5 to 15 each run one exchange and advance by one on success
		/// or jump to 99 on failure; 16 downloads files and always goes to 99, and 99 hangs up and
		/// returns to 0. An exception in any step is logged and resets to 0.
		/// </summary>
		private void Communicate(ref int step)
		{
            try
            {

                switch (step)
                {
                    case 0: // Stage 1 check to see if any reason to communicate.
                        int checkMin;
                        try
                        {
                            // Spreads the daily call over the hour by store number: store "125"
                            // gives 125 % 60 = 5, so the slot is 18:05:00 to 18:05:14 on weekdays;
                            // a non-numeric store number uses minute 0.
                            checkMin = Convert.ToInt32(NorleRio.MyAppSettings.Other.StoreNo) % 60;
                        }
                        catch
                        {
                            checkMin = 0;
                        }
                        DateTime now = System.DateTime.Now;
                        if ((now.Hour == 18) && (now.Minute == checkMin) && (now.Second < 15) && (now.DayOfWeek != DayOfWeek.Saturday) && (now.DayOfWeek != DayOfWeek.Sunday))
                        {
                            step = 1;
                        }
                        // The post-decrement lets the counter reach 0 before it fires, so the
                        // queue check runs once every 301 ticks; the first time it fires, powerUp
                        // forces a session even if nothing is queued.
                        if (checkDelay-- <= 0)
                        {
                            checkDelay = 300;
                            if (AnythingToSend() || powerUp)
                            {
                                step = 1;
                            }
                            powerUp = false;
                        }
                        if (pickupCheckDelay-- <= 0)
                        {
                            pickupCheckDelay = 900;
                            if (AnyPickups())
                            {
                                step = 1;
                            }
                        }
                        break;
                    case 1:
                        try
                        {
                            if (statusStream != null)
                            {
                                statusStream.Close();
                            }
                            // FileMode.Create starts a fresh status.txt for each session, and
                            // FileShare.Read lets other processes read it while the service is
                            // writing.
                            fileStream = new FileStream(NorleRio.MessLog.ApplicationPath() + "log\\status.txt", FileMode.Create, FileAccess.Write, FileShare.Read);
                            statusStream = new StreamWriter(fileStream);
                            retry = 0;
                            rasDisplay = new NorleRio.RASDisplay();
                            Display(string.Format("{0} Dialing...", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
                            step = step + 3;
                        }
                        catch (Exception e)
                        {
                            NorleRio.Global.messLog.Flush("Status error: " + e.Message);
                            Display("Status error: " + e.Message);
                            statusStream = null;
                            // The session does not start when the status file cannot be opened;
                            // step 0 waits for the next trigger.
                            step = 0;
                        }
                        break;
                    case 2: // Stage dial retry point
                        // A zero result means connected and moves to step 4; any other code is
                        // turned into a message below and goes to the wait in step 3.
                        uint err = rasDisplay.Dial("UPS", "dmtship", "RAS_PASSWORD_PLACEHOLDER");
                        if (err == 0)
                        {
                            step = step + 2; // skip delay
                        }
                        else
                        {
                            string ms;
                            switch (err)
                            {
                                case 676u: ms = "Busy";
                                    break;
                                case 678u: ms = "No answer";
                                    break;
                                case 679u: ms = "No carrier";
                                    break;
                                case 680u: ms = "No dial tone";
                                    break;
                                default: ms = string.Format("RAS Error: {0}", err);
                                    break;
                            }
                            Display(ms + ", will retry in 20 seconds...");
                            step = step + 1;
                            delay = 0;
                            // retry starts at 0 in step 1, so the eleventh failed dial in a
                            // session gives up and returns to idle.
                            if (++retry > 10)
                            {
                                Display("Retry count exceeded, try later");
                                step = 0;
                            }
                        }
                        break;
                    case 3: // Stage --- Pseudo sleep if not connected
                        // Counts ticks until delay passes 20, about 21 seconds at one tick per
                        // second, then goes back to step 2 to redial.
                        if (++delay > 20)
                        {
                            Display("Redial retry #" + retry.ToString());
                            step = step - 1; // Retry dial point
                        }
                        break;
                    case 4:
                        try
                        {
                            serv = new CommService.DataXfer.Service1();
                            Display(string.Format("Connected, connecting to service: {0}", serv.Url));
                            step = step + 1;
                        }
                        catch
                        {
                            // 99 still hangs up the line that was just connected.
                            step = 99; // Need to disconnect
                            NorleRio.Global.messLog.Flush("Unable to create Service1()");
                            Display("Unable to create Service1()");
                        }
                        break;
                    case 5:
                        Display("Sending Version Information");
                        // Reloading here makes the versions sent by steps 6 to 9 match the
                        // settings table, even if the load in OnStart failed.
                        if (!GetSettings())
                        {
                            step = 99; // Need to disconnect
                            NorleRio.Global.messLog.Flush("Unable to connect to OBRAZOShip.mdb");
                            Display("Unable to connect to database");
                        }
                        if (step != 99)
                        {
                            if (SendVersionInfo())
                            {
                                step = step + 1;
                            }
                            else
                            {
                                step = 99;
                            }
                        }
                        break;
                    case 6:
                        Display("Checking for new vendor file");
                        if (CheckCustomer())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 7:
                        Display("Checking for new Email Addresses");
                        if (CheckAddresses())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 8:
                        Display("Checking for new Prepaid accounts");
                        if (CheckPrepaid())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 9:
                        Display("Checking for new Collect accounts");
                        if (CheckCollect())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 10:
                        Display("Checking for messages");
                        if (CheckMessages())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 11:
                        Display("Checking for pickup status");
                        if (CheckPickupStat())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 12:
                        Display("Checking for new survey");
                        if (CheckSurvey())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 13:
                        Display("Sending shipments");
                        if (SendShipments())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 14:
                        Display("Sending pickups");
                        if (SendPickups())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 15:
                        Display("Sending emails");
                        if (SendEmails())
                        {
                            step = step + 1;
                        }
                        else
                        {
                            step = 99;
                        }
                        break;
                    case 16:
                        Display("Checking for new files");
                        // Its result is not checked because ReceiveFiles always returns true and
                        // handles its own errors.
                        ReceiveFiles();
                        step = 99;
                        break;
                    case 99:
                        Display("Disconnecting...");
                        // Hangs up and closes the status file; returning to step 0 lets the idle
                        // checks trigger the next session.
                        rasDisplay.Disconnect();
                        Display("Done...");
                        statusStream.Close();
                        step = 0;
                        break;
                }
            }
            catch (Exception e)
            {
                NorleRio.Global.messLog.Flush("Outer exception step: " + step.ToString() + " " + e.Message);
                Display("Outer exception step: " + step.ToString() + " " + e.Message);
                step = 0;
            }
		}

		/// <summary>
		/// Stops the timer while a step runs so a slow step cannot overlap the next tick, and
		/// restarts it in finally so an exception does not leave the service stopped.
		/// </summary>
		private void mainTimer_Tick(object sender, System.EventArgs e)
		{
			// The timer has expired call Communicate to check
			// for changes.
            mainTimer.Enabled = false;
            try
            {
                // The static SendFlag is the state machine's step, so the position in a session
                // carries over from one tick to the next.
                Communicate(ref SendFlag);
            }
            finally
            {
                mainTimer.Enabled = true;
            }

        }

		/// <summary>
		/// Frees the designer component container when disposing, then lets the base service
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            // 
            // Service
            // 
            this.ServiceName = "CommService";
		}

		#endregion
	}
}
