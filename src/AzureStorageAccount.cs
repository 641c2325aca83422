/*
 * Holds one storage account's name, shared key and display name, saves it as an XML file in the
 * application's startup folder, and reads those files back. File names are built from a fixed
 * prefix plus the upper-cased setting name. GetAllSettingNames finds files by that prefix and
 * loads each through LoadSetting to read the names stored inside. The three StorageAccountInfo
 * properties turn the same name and key into connection info for the table, blob and queue
 * endpoints.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Samples.ServiceHosting.StorageClient;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace StorageManager
{
    [XmlRoot]
    public class AzureStorageAccount
    {
        [XmlIgnore]
        public const string BaseUriTable = "http://table.core.windows.net";
        [XmlIgnore]
        public const string BaseUriBlob = "http://blob.core.windows.net";
        [XmlIgnore]
        public const string BaseUriQueue = "http://queue.core.windows.net";

        const string FilePrefix = "[AccountSetting]";
        const string FileEnding = ".xml";

        public string AccountName { get; set; }
        public string SharedKey { get; set; }
        /// <summary>
        /// Falls back to AccountName when no name is set and stores that value, so a later change
        /// to AccountName does not change a SettingName that has already been read.
        /// </summary>
        public string SettingName
        {
            get
            {
                if (string.IsNullOrEmpty(_settingName))
                {
                    _settingName = AccountName;
                }
                return _settingName;
            }
            set
            {
                _settingName = value;
            }
        }
        string _settingName = null;

        [XmlIgnore]
        public string FileName
        {
            get
            {
                return GetFileName(SettingName);
            }
        }

        /// <summary>
        /// Builds prefix + upper-cased name + ending: "dev" gives "[AccountSetting]DEV.xml". A name
        /// that already contains ".xml" gets no second ending, so "dev.xml" gives
        /// "[AccountSetting]DEV.XML".
        /// </summary>
        static string GetFileName(string settingName)
        {
            string ending = FileEnding;
            if (settingName.Contains(ending)) ending = "";

            return string.Format("{0}{1}{2}", FilePrefix, settingName.ToUpper(), ending);
        }

        public static AzureStorageAccount Create(string accountName, string secretKey)
        {
            return new AzureStorageAccount()
            {
                AccountName = accountName,
                SharedKey = secretKey
            };
        }

        /// <summary>
        /// Writes to FileName in the startup folder, replacing any file with the same setting name.
        /// </summary>
        public static void Save(AzureStorageAccount setting)
        {
            // XmlSerializer writes the public read-write properties not marked XmlIgnore, which
            // are AccountName, SharedKey and SettingName.
            using (var f = File.Create(Path.Combine(Application.StartupPath, setting.FileName)))
            {
                XmlSerializer x = new XmlSerializer(typeof(AzureStorageAccount));
                x.Serialize(f, setting);
            }
        }

        public static List<string> GetAllSettingNames()
        {
            List<string> settingNames = new List<string>();

            // Scans the startup folder, where Save writes and LoadSetting reads.
            DirectoryInfo dI = new DirectoryInfo(Application.StartupPath);
            var xmlFiles = dI.GetFiles().Where(file => file.Name.StartsWith(FilePrefix)).Select(file => file.Name).ToList();

            // A file that fails to load yields null here and is left out.
            xmlFiles.Select(f => LoadSetting(f)).Where(s => s != null).ToList().ForEach(s => settingNames.Add(s.SettingName));

            return settingNames;
        }

        public static AzureStorageAccount LoadSetting(string settingName)
        {
            string file;

            // A name containing ".xml" is treated as a file name already, which is how
            // GetAllSettingNames passes the names it found on disk; any other name goes through
            // GetFileName.
            if (settingName.Contains(FileEnding))
            {
                file = settingName;
            }
            else
            {
                file = GetFileName(settingName);
            }

            // Any failure, such as a missing file or XML that does not match this class, is
            // swallowed and reported to the caller as null.
            try
            {
                using (var f = File.OpenRead(Path.Combine(Application.StartupPath, file)))
                {
                    XmlSerializer x = new XmlSerializer(typeof(AzureStorageAccount));
                    return (AzureStorageAccount)x.Deserialize(f);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        [XmlIgnore]
        public StorageAccountInfo TableStorageAccountInfo
        {
            get
            {
                // Each read builds a new StorageAccountInfo from the current AccountName and
                // SharedKey, so changes to either show up on the next read; the blob and queue
                // properties below follow the same pattern.
                return new StorageAccountInfo(new Uri(BaseUriTable), null, AccountName, SharedKey);
            }
        }

        [XmlIgnore]
        public StorageAccountInfo BlobStorageAccountInfo
        {
            get
            {
                return new StorageAccountInfo(new Uri(BaseUriBlob), null, AccountName, SharedKey);
            }
        }

        [XmlIgnore]
        public StorageAccountInfo QueueStorageAccountInfo
        {
            get
            {
                return new StorageAccountInfo(new Uri(BaseUriQueue), null, AccountName, SharedKey);
            }
        }
    }
}
