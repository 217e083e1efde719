<%@ WebService Language="C#" Class="HeadOffice.Service1" %>
// Stand-in for head office's web service (Service1). It keeps everything in XML files in the
// site's App_Data folder, written with XmlSerializer from the DataXfer types in the namespace
// http://tempuri.org/; the README says which file holds what.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Services;
using System.Xml.Serialization;
using CommService.DataXfer;

namespace HeadOffice
{
    /// <summary>A list that stores get when their version is older.</summary>
    public class VersionedList<T>
    {
        public int Version;
        public T[] Items;
    }

    /// <summary>What a store sent or confirmed: which store, what, and the value.</summary>
    public class StoreRecord
    {
        public string Store;
        public string Name;
        public string Value;
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class Service1 : WebService
    {
        const int BlockSize = 4096;
        const string Namespace = "http://tempuri.org/";
        static readonly object fileLock = new object();

        string DataFile(string name)
        {
            return Path.Combine(Server.MapPath("~/App_Data"), name);
        }

        T Load<T>(string name) where T : new()
        {
            string file = DataFile(name);
            if (!File.Exists(file))
            {
                return new T();
            }
            using (FileStream stream = File.OpenRead(file))
            {
                return (T)new XmlSerializer(typeof(T), Namespace).Deserialize(stream);
            }
        }

        void Save<T>(string name, T value)
        {
            Directory.CreateDirectory(Server.MapPath("~/App_Data"));
            using (FileStream stream = File.Create(DataFile(name)))
            {
                new XmlSerializer(typeof(T), Namespace).Serialize(stream, value);
            }
        }

        void Append<T>(string name, IEnumerable<T> items)
        {
            lock (fileLock)
            {
                List<T> list = Load<List<T>>(name);
                list.AddRange(items);
                Save(name, list);
            }
        }

        void Record(string file, string store, string name, string value)
        {
            StoreRecord record = new StoreRecord();
            record.Store = store;
            record.Name = name;
            record.Value = value;
            Append(file, new StoreRecord[] { record });
        }

        /// <summary>
        /// A store whose version is older gets the list, the new version and status 0;
        /// otherwise status 1 and no list.
        /// </summary>
        T[] ListFor<T>(string name, ref int version, out int status)
        {
            VersionedList<T> list = Load<VersionedList<T>>(name);
            if (list.Items != null && version < list.Version)
            {
                version = list.Version;
                status = 0;
                return list.Items;
            }
            status = 1;
            return null;
        }

        /// <summary>What is queued for a store, handed out once.</summary>
        T[] TakeQueued<T>(string name)
        {
            lock (fileLock)
            {
                T[] items = Load<List<T>>(name).ToArray();
                File.Delete(DataFile(name));
                return items;
            }
        }

        [WebMethod]
        public Customer[] GetCustomers(string storeNo, ref int version, out int status)
        {
            return ListFor<Customer>("customers.xml", ref version, out status);
        }

        [WebMethod]
        public EmailAddress[] GetAddresses(string storeNo, ref int version, out int status)
        {
            return ListFor<EmailAddress>("addresses.xml", ref version, out status);
        }

        [WebMethod]
        public Prepaid[] GetPrepaid(string storeNo, ref int version, out int status)
        {
            return ListFor<Prepaid>("prepaid.xml", ref version, out status);
        }

        [WebMethod]
        public Collect[] GetCollect(string storeNo, ref int version, out int status)
        {
            return ListFor<Collect>("collect.xml", ref version, out status);
        }

        [WebMethod]
        public void SetVersion(string name, string storeNo, int version, out int status)
        {
            Record("versions.xml", storeNo, name, version.ToString());
            status = 0;
        }

        [WebMethod]
        public Mesg[] GetMesgs(string storeNo)
        {
            return TakeQueued<Mesg>("mesgs-" + storeNo + ".xml");
        }

        [WebMethod]
        public PickupStat[] GetPickupStat(string storeNo)
        {
            return TakeQueued<PickupStat>("pickupstat-" + storeNo + ".xml");
        }

        /// <summary>The survey with status false; with none, status true.</summary>
        [WebMethod]
        public Survey GetStoreSurvey(int key, string storeNo, out bool status)
        {
            status = !File.Exists(DataFile("survey.xml"));
            return status ? null : Load<Survey>("survey.xml");
        }

        [WebMethod]
        public void SaveResults(int key, SurveyResult result)
        {
            Append("results.xml", new SurveyResult[] { result });
        }

        [WebMethod]
        public bool SaveShipment(Shipment ship)
        {
            Append("shipments.xml", new Shipment[] { ship });
            return true;
        }

        [WebMethod]
        public bool SaveVolumes(Volume[] volumes)
        {
            Append("volumes.xml", volumes ?? new Volume[0]);
            return true;
        }

        /// <summary>Removes the shipment it names.</summary>
        [WebMethod]
        public bool CancelShipment(string bol_No)
        {
            lock (fileLock)
            {
                List<Shipment> shipments = Load<List<Shipment>>("shipments.xml");
                shipments.RemoveAll(delegate(Shipment s) { return s.Bol_No == bol_No; });
                Save("shipments.xml", shipments);
            }
            return true;
        }

        [WebMethod]
        public bool SavePickup(Pickup pickup)
        {
            Append("pickups.xml", new Pickup[] { pickup });
            return true;
        }

        [WebMethod]
        public bool SaveEmails(Email[] emails)
        {
            Append("emails.xml", emails ?? new Email[0]);
            return true;
        }

        /// <summary>The files in App_Data/files that the store hasn't confirmed.</summary>
        [WebMethod]
        public string[] AnyNewFiles(string storeNo)
        {
            List<string> result = new List<string>();
            string folder = DataFile("files");
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
                {
                    string name = file.Substring(folder.Length + 1);
                    if (!AnyReceived(storeNo, name))
                    {
                        result.Add(name);
                    }
                }
            }
            result.Sort();
            return result.ToArray();
        }

        /// <summary>
        /// Block pos of the file, with pos set to the next block; past the end size 0 and pos
        /// -1; for a file it doesn't have, pos -2.
        /// </summary>
        [WebMethod]
        public byte[] GetFileBlock(string fileName, ref int pos, out int size)
        {
            string file = Path.Combine(DataFile("files"), fileName);
            byte[] block = new byte[0];
            size = 0;
            if (!File.Exists(file) || pos < 0)
            {
                pos = -2;
                return block;
            }
            using (FileStream stream = File.OpenRead(file))
            {
                if ((long)pos * BlockSize >= stream.Length)
                {
                    pos = -1;
                    return block;
                }
                stream.Position = (long)pos * BlockSize;
                block = new byte[Math.Min(BlockSize, stream.Length - stream.Position)];
                size = stream.Read(block, 0, block.Length);
            }
            pos++;
            return block;
        }

        /// <summary>Records the first count files as received by the store.</summary>
        [WebMethod]
        public void SetNewFiles(string storeNo, string[] files, int count)
        {
            for (int i = 0; i < count && i < files.Length; i++)
            {
                if (!AnyReceived(storeNo, files[i]))
                {
                    Record("received.xml", storeNo, files[i], DateTime.Now.ToString("s"));
                }
            }
        }

        bool AnyReceived(string storeNo, string name)
        {
            return Load<List<StoreRecord>>("received.xml").Exists(delegate(StoreRecord r) { return r.Store == storeNo && r.Name == name; });
        }

        [WebMethod]
        public void SetVersionInfo(string storeNo, string appVersion, string commVersion)
        {
            Record("versioninfo.xml", storeNo, appVersion, commVersion);
        }
    }
}
