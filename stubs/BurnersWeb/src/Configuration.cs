// Stand-in for the product's web-services server (not in the repository): Configuration.asmx, called by
// 002 WebClient and 010 ModbusServer. Everything it keeps is plain files under the web root.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web.Services;
using System.Xml;
using Burners.Data.Entities;
using Burners.Model;
using Kernel.Message;
using LogProcessor.Burners;
using LogProcessor.Core.Configuration;

namespace Burners.Web
{
    /// <summary>
    /// Register maps (BurnersObjectsMap{postfix}.xml), models (Models/{name}.bin, else the 004 default),
    /// mementos (Mementos/{source}/{name}.bin), vars configs (VarsConfig/), analysis profiles
    /// (AnalysisProfiles/{name}.bin) and the LogProcessor configuration (LogProcessor/{name}.xml).
    /// </summary>
    [WebService(Namespace = "http://www.synolio.com/Burners")]
    [WebServiceBinding(Name = "ConfigurationSoap", Namespace = "http://www.synolio.com/Burners")]
    public class Configuration : WebService
    {
        /// <summary>
        /// Models the HMI asks for by name, as 004 builds them by default.
        /// </summary>
        private static Composite DefaultModel(string name)
        {
            switch (name)
            {
                case GeneralSettingsModel.ModelName: return GeneralSettingsModel.Model;
                case OperationCostsModel.ModelName: return OperationCostsModel.Model;
                case "ScrapsModel": return ScrapsModel.Model;
                case "BurnersModel": return BurnersModel.Model;
                case "PanelsModel": return PanelsModel.Model;
            }
            return null;
        }

        private static byte[] ReadOrNull(string path)
        {
            return System.IO.File.Exists(path) ? System.IO.File.ReadAllBytes(path) : null;
        }

        [WebMethod]
        public byte[] Ping(byte[] echoData)
        {
            return echoData;
        }

        [WebMethod]
        public string GetSpecificXMLMap(string postfix)
        {
            string path = WebRoot.File(".", DataModel.MapFile.Replace(".xml", postfix ?? string.Empty), ".xml");
            return System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : null;
        }

        [WebMethod]
        public string GetDefaultVarsConfig(string postfix)
        {
            string path = WebRoot.File("VarsConfig", "BurnersVarsConfig" + (postfix ?? string.Empty), ".xml");
            return System.IO.File.Exists(path) ? System.IO.File.ReadAllText(path) : null;
        }

        [WebMethod]
        public string[] GetMomentoNames(string source)
        {
            List<string> names = new List<string>();
            foreach (string file in Directory.GetFiles(WebRoot.Folder(Path.Combine("Mementos", Path.GetFileName(source))), "*.bin"))
                names.Add(Path.GetFileNameWithoutExtension(file));
            names.Sort(StringComparer.Ordinal);
            return names.ToArray();
        }

        [WebMethod]
        public byte[] GetMomento(string source, string name)
        {
            return ReadOrNull(WebRoot.File(Path.Combine("Mementos", Path.GetFileName(source)), name, ".bin"));
        }

        [WebMethod]
        public void SaveMomento(string source, string name, byte[] buffer)
        {
            System.IO.File.WriteAllBytes(WebRoot.File(Path.Combine("Mementos", Path.GetFileName(source)), name, ".bin"), buffer);
        }

        [WebMethod]
        public bool DeleteMemento(string source, string name)
        {
            string path = WebRoot.File(Path.Combine("Mementos", Path.GetFileName(source)), name, ".bin");
            if (!System.IO.File.Exists(path))
                return false;
            System.IO.File.Delete(path);
            return true;
        }

        /// <summary>
        /// The saved model, else the default one; an unknown name is a fault.
        /// </summary>
        [WebMethod]
        public byte[] GetModel(string name)
        {
            byte[] saved = ReadOrNull(WebRoot.File("Models", name, ".bin"));
            if (saved != null)
                return saved;
            Composite model = DefaultModel(name);
            if (model == null)
                throw new ArgumentException("Unknown model: " + name);
            return MessageHandler.Serialize(model);
        }

        /// <summary>
        /// Models/{name}.bin is also what 010 DataLogger watches (GeneralSettings, OperationCostsModel).
        /// </summary>
        [WebMethod]
        public bool SaveModel(string name, byte[] buffer)
        {
            Composite model = MessageHandler.Unserialize(buffer);
            if (model == null || model.Name != name)
                return false;
            System.IO.File.WriteAllBytes(WebRoot.File("Models", name, ".bin"), buffer);
            return true;
        }

        /// <summary>
        /// Back to the default model: the saved one is removed.
        /// </summary>
        [WebMethod]
        public bool ResetModel(string name)
        {
            if (DefaultModel(name) == null)
                return false;
            string path = WebRoot.File("Models", name, ".bin");
            if (System.IO.File.Exists(path))
                System.IO.File.Delete(path);
            return true;
        }

        /// <summary>
        /// The saved vars config, else one made (Properties["XML"]) of the variables of VarsConfig/{name}.xml
        /// and one variable per other scalar field of the register map of the name's unit system (a name
        /// ending in "International" takes BurnersObjectsMapInternational.xml), else null.
        /// </summary>
        [WebMethod]
        public byte[] GetVarsConfigModel(string name)
        {
            byte[] saved = ReadOrNull(WebRoot.File("VarsConfig", name, ".bin"));
            if (saved != null)
                return saved;
            string xml = WebRoot.File("VarsConfig", name, ".xml");
            string map = GetSpecificXMLMap(name.EndsWith("International") ? "International" : string.Empty);
            if (!System.IO.File.Exists(xml) && map == null)
                return null;
            VarsManager vars = System.IO.File.Exists(xml) ? new VarsManager(System.IO.File.ReadAllText(xml)) : new VarsManager();
            if (map != null)
            {
                // Each field is its own variable (id and path its name), with its units, a 0..100
                // scale and as many decimals as its divisor gives.
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(map);
                foreach (System.Xml.XmlElement field in doc.SelectNodes("//field[@type='s']"))
                {
                    string path = field.InnerText, div = field.GetAttribute("div");
                    if (vars.GetByPath(path) != null)
                        continue;
                    vars.Add(path, 0, 100, 10, div.Length > 1 ? "0." + new string('0', div.Length - 1) : "0", field.GetAttribute("units"));
                    vars.AddPath(path, path);
                }
            }
            Composite model = new Composite(name);
            model.Properties.Add("XML", vars.ToXML());
            return MessageHandler.Serialize(model);
        }

        [WebMethod]
        public bool SaveVarsConfigModel(string name, byte[] buffer)
        {
            System.IO.File.WriteAllBytes(WebRoot.File("VarsConfig", name, ".bin"), buffer);
            return true;
        }

        /// <summary>
        /// A Composite holding every saved profile under its name.
        /// </summary>
        [WebMethod]
        public byte[] ListAnalysisProfiles()
        {
            Composite profiles = new Composite("AnalysisProfiles");
            string[] files = Directory.GetFiles(WebRoot.Folder("AnalysisProfiles"), "*.bin");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
                profiles.Add(Path.GetFileNameWithoutExtension(file), MessageHandler.Unserialize(System.IO.File.ReadAllBytes(file)));
            return MessageHandler.Serialize(profiles);
        }

        [WebMethod]
        public byte[] GetAnalysisProfile(string name)
        {
            return ReadOrNull(WebRoot.File("AnalysisProfiles", name, ".bin"));
        }

        [WebMethod]
        public void SaveAnalysisProfile(string name, byte[] buffer)
        {
            System.IO.File.WriteAllBytes(WebRoot.File("AnalysisProfiles", name, ".bin"), buffer);
        }

        [WebMethod]
        public void DeleteAnalysisProfile(string name)
        {
            string path = WebRoot.File("AnalysisProfiles", name, ".bin");
            if (System.IO.File.Exists(path))
                System.IO.File.Delete(path);
        }

        /// <summary>
        /// name null is the configuration the LogProcessor runs with; until one is saved, a configuration
        /// whose source columns are the variables of the newest stored heat-log package (the register
        /// map in use), read by the 016 burners reader; null while no package is stored.
        /// </summary>
        [WebMethod]
        public string GetLogProcessorConfiguration(string name)
        {
            string path = WebRoot.File("LogProcessor", name ?? "LogProcessorConfiguration", ".xml");
            if (System.IO.File.Exists(path))
                return System.IO.File.ReadAllText(path);
            if (name != null)
                return null;
            List<string> packages = HeatLogs.PackageFiles(DateTime.MinValue);
            packages.Reverse();
            ColumnsCollection columns = new ColumnsCollection();
            BurnersInputReader.NewDefault.PopulateColumns(packages, columns);
            if (columns.Count == 0)
                return null;
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings() { OmitXmlDeclaration = true }))
                new LogProcessorConfiguration(columns).WriteXml(writer);
            return xml.ToString();
        }

        [WebMethod]
        public void SaveLogProcessorConfiguration(string xml, string name)
        {
            System.IO.File.WriteAllText(WebRoot.File("LogProcessor", name ?? "LogProcessorConfiguration", ".xml"), xml);
        }

        /// <summary>
        /// WaterLeak.LastFirstSightEventTime / WaterLeak.LastFixEventTime: the time of the latest water-leak
        /// event of that type; null when there is none or the key is unknown.
        /// </summary>
        [WebMethod]
        public object GetSystemStateValue(string key)
        {
            WL_EventType type;
            if (key == "WaterLeak.LastFirstSightEventTime")
                type = WL_EventType.FirstSight;
            else if (key == "WaterLeak.LastFixEventTime")
                type = WL_EventType.Fix;
            else
                return null;

            object last = null;
            using (var heatLogs = WebRoot.HeatLogs())
            {
                Table events = heatLogs.GetWaterLeakEvents(new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc), DateTime.UtcNow);
                if (events != null)
                    foreach (DataLine line in events)
                        if (Convert.ToInt32(line["EventType"]) == (int)type && (last == null || (DateTime)line["Timestamp"] > (DateTime)last))
                            last = line["Timestamp"];
            }
            return last;
        }
    }
}
