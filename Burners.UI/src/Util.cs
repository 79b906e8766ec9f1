using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.UI.Properties;
using Burners.Widgets;
using Burners.Widgets.Data;
using Kernel.Message;
using ZedGraph;

namespace Burners.UI
{
    /// <summary>
    /// Helpers shared by the screens: the user's data folder, screen mementos, time conversions
    /// and rebinding of displays to other model paths.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// The folder of the user's files (preferences, colors, screen mementos), without a
        /// trailing separator; created when missing.
        /// </summary>
        public static string ApplicationDataPath
        {
            get
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Burners";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// A time without kind is taken as UTC.
        /// </summary>
        public static DateTime ToLocalTime(DateTime utcTime)
        {
            return utcTime.ToLocalTime();
        }

        /// <summary>
        /// A time without kind is taken as local.
        /// </summary>
        public static DateTime ToUniversalTime(DateTime localTime)
        {
            return localTime.ToUniversalTime();
        }

        /// <summary>
        /// The next whole hour after the time, e.g. 10:20 gives 11:00; a time line ending there
        /// holds the time given.
        /// </summary>
        public static DateTime CalculateFrontierDate(DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, 0, 0, time.Kind).AddHours(1);
        }

        /// <summary>
        /// The text of a key in the resources, or the key itself when they have none.
        /// </summary>
        public static string Translate(ResourceManager resources, string key)
        {
            string text = null;
            if (resources != null && !string.IsNullOrEmpty(key))
            {
                text = resources.GetString(key);
            }
            return string.IsNullOrEmpty(text) ? key : text;
        }

        /// <summary>
        /// Every display under the control whose path starts with fromPath gets that start
        /// replaced by toPath, and is bound again to its new path.
        /// </summary>
        public static void ChangePathTo(Control ctrl, string toPath, string fromPath)
        {
            ChangePathTo(ctrl, toPath, fromPath, null);
        }

        /// <summary>
        /// As ChangePathTo(ctrl, toPath, fromPath), with a second start (altFromPath) that is
        /// replaced too.
        /// </summary>
        public static void ChangePathTo(Control ctrl, string toPath, string fromPath, string altFromPath)
        {
            IDataDisplay display = ctrl as IDataDisplay;
            if (display != null && !string.IsNullOrEmpty(display.DataSourcePath))
            {
                string path = display.DataSourcePath;
                string from = null;
                if (path.StartsWith(fromPath, StringComparison.Ordinal)) { from = fromPath; }
                else if (!string.IsNullOrEmpty(altFromPath) && path.StartsWith(altFromPath, StringComparison.Ordinal)) { from = altFromPath; }

                if (from != null)
                {
                    ModelManager.Instance.Unsubscribe(display);
                    display.DataSourcePath = toPath + path.Substring(from.Length);
                    ModelManager.Instance.Subscribe(display);
                }
            }

            foreach (Control child in ctrl.Controls)
            {
                ChangePathTo(child, toPath, fromPath, altFromPath);
            }
        }

        /// <summary>
        /// Keeps the state of a screen in the user's data folder.
        /// </summary>
        public static void SaveUserMemento(string name, Composite memento)
        {
            if (memento == null) { return; }

            try
            {
                File.WriteAllBytes(GetMementoFilePath(name), MessageHandler.Serialize(memento));
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.Util", "Could not save the memento of " + name, ex);
            }
        }

        /// <summary>
        /// The state kept by SaveUserMemento; false when there is none or it cannot be read.
        /// </summary>
        public static bool LoadUserMemento(string name, out Composite memento)
        {
            memento = null;
            string path = GetMementoFilePath(name);
            try
            {
                if (File.Exists(path))
                {
                    memento = MessageHandler.Unserialize(File.ReadAllBytes(path));
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.Util", "Could not load the memento of " + name, ex);
                memento = null;
            }
            return memento != null;
        }

        /// <summary>
        /// The server file name of an analysis profile: its name with the characters a file name
        /// cannot hold turned into '_'.
        /// </summary>
        public static string EncodeModelName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return name;
        }

        /// <summary>
        /// Asks for a file and writes the series to it, one column per series; the columns whose
        /// name ends in "Timestamp" (chart dates) are written as local dates and times. With
        /// visual, a popup then offers to open the file.
        /// </summary>
        public static void ExportTrends(Dictionary<string, double[]> data, bool visual)
        {
            Export(data, visual, true);
        }

        /// <summary>
        /// As ExportTrends, with every column written as a number.
        /// </summary>
        public static void ExportValues(Dictionary<string, double[]> data, bool visual)
        {
            Export(data, visual, false);
        }

        private static void Export(Dictionary<string, double[]> data, bool visual, bool trends)
        {
            if (data == null || data.Count == 0)
            {
                MessagePopup.Show(Messages.NoDataToExport);
                return;
            }

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.DefaultExt = "csv";
                sfd.FileName = trends ? "Trends" : "Values";
                sfd.Filter = "Comma-separated values File (.csv)|*.csv|Excel File (.xls)|*.xls|All Files|*.*";
                sfd.Title = Messages.ExportTrends;

                if (sfd.ShowDialog() != DialogResult.OK) { return; }

                // The .xls export is tab-separated text, as in the other exports of the screens.
                char separator = sfd.FileName.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) ? '\t' : ',';
                try
                {
                    using (StreamWriter sw = new StreamWriter(sfd.FileName))
                    {
                        List<string> keys = new List<string>(data.Keys);
                        sw.WriteLine(string.Join(separator.ToString(), keys.ToArray()));

                        int rows = 0;
                        foreach (double[] values in data.Values)
                        {
                            if (values != null && values.Length > rows) { rows = values.Length; }
                        }

                        for (int i = 0; i < rows; i++)
                        {
                            StringBuilder sb = new StringBuilder();
                            for (int k = 0; k < keys.Count; k++)
                            {
                                if (k > 0) { sb.Append(separator); }

                                double[] values = data[keys[k]];
                                if (values == null || i >= values.Length) { continue; }

                                if (trends && keys[k].EndsWith("Timestamp", StringComparison.Ordinal))
                                {
                                    sb.Append(XDate.XLDateToDateTime(values[i]).ToString(CultureInfo.CurrentUICulture));
                                }
                                else
                                {
                                    sb.Append(values[i].ToString(CultureInfo.CurrentUICulture));
                                }
                            }
                            sw.WriteLine(sb.ToString());
                        }
                    }

                    if (visual)
                    {
                        OpenFilePopup.Show(String.Format(CultureInfo.InvariantCulture, Messages.ExportDone, Path.GetFileName(sfd.FileName)), sfd.FileName);
                    }
                }
                catch (IOException)
                {
                    MessagePopup.Show(Messages.CannotCreateFile);
                }
                catch (Exception)
                {
                    MessagePopup.Show(Messages.ErrorTryingCreateFile);
                }
            }
        }

        private static string GetMementoFilePath(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return ApplicationDataPath + "\\" + name + ".memento";
        }
    }
}
