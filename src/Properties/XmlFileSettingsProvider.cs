/*
 * Keeps the application's user settings in one flat XML file under the local application data
 * folder. GetPropertyValues reads each setting from the child element of the same name.
 * SetPropertyValues rewrites the whole file from the values it is given. Nothing is cached, so
 * each read loads the file again.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace StorageManager.Properties {
    /// <summary>
    /// keeps the user settings in an XML file in the user's local application data folder, e.g.
    /// &lt;settings&gt;&lt;LastAccount&gt;dev&lt;/LastAccount&gt;&lt;/settings&gt;; a setting missing
    /// from the file keeps its default. Mono's LocalFileSettingsProvider does not write them back.
    /// </summary>
    internal class XmlFileSettingsProvider : SettingsProvider {
        static string FilePath {
            get {
                string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
                return Path.Combine(folder, "StorageManager", "settings.xml");
            }
        }

        public override string ApplicationName {
            get { return "StorageManager"; }
            set { }
        }

        public override void Initialize(string name, NameValueCollection config) {
            base.Initialize(ApplicationName, config);
        }

        public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection properties) {
            // With no file yet, an empty root stands in and every property keeps its default. A
            // file that is not well-formed XML makes Load throw.
            XElement saved = File.Exists(FilePath) ? XElement.Load(FilePath) : new XElement("settings");
            var values = new SettingsPropertyValueCollection();
            foreach (SettingsProperty property in properties) {
                var value = new SettingsPropertyValue(property);
                XElement element = saved.Element(property.Name);
                if (element != null)
                    value.SerializedValue = element.Value;
                values.Add(value);
            }
            return values;
        }

        public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection values) {
            // Builds a fresh root from the values passed in, so any setting not among them is
            // dropped from the file.
            var saved = new XElement("settings", values.Cast<SettingsPropertyValue>().Select(value => new XElement(value.Name, value.SerializedValue)));
            // Save does not create folders, so the StorageManager folder is made first.
            // CreateDirectory does nothing when it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            saved.Save(FilePath);
        }
    }
}
