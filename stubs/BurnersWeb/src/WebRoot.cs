// Stand-in for the product's web-services server (not in the repository): the web root and the stores
// under it, shared by the services.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using Burners.Data.DataAccess;
using Kernel.Message;

namespace Burners.Web
{
    /// <summary>
    /// The web root holds the 001 repositories' folders (HeatLogs, EventLogs, Diagnostics, Alarms,
    /// ExternalLogs) and plain files for what 001 does not store: Models, Mementos,
    /// AnalysisProfiles, VarsConfig, LogProcessor, and the register maps BurnersObjectsMap*.xml.
    /// </summary>
    public static class WebRoot
    {
        /// <summary>
        /// The application folder, which Burners.Web.Host serves as the web root.
        /// </summary>
        public static string Path = AppDomain.CurrentDomain.BaseDirectory;

        public static string Folder(string name)
        {
            string folder = System.IO.Path.Combine(Path, name);
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string File(string folder, string name, string extension)
        {
            return System.IO.Path.Combine(Folder(folder), name + extension);
        }

        public static DataAccessContext Context(string folder)
        {
            return new DataAccessContext(Folder(folder));
        }

        public static IHeatLogsRepository HeatLogs()
        {
            return RepositoryFactory.CreateHeatLogsRepository(DataSourceType.SQLite, Context("HeatLogs"));
        }

        public static IEventLogsRepository EventLogs()
        {
            return RepositoryFactory.CreateEventLogsRepository(DataSourceType.SQLite, Context("EventLogs"));
        }

        public static IExternalLogsRepository ExternalLogs()
        {
            return RepositoryFactory.CreateExternalLogsRepository(DataSourceType.SQLite, Context("ExternalLogs"));
        }

        public static IDiagnosticsRepository Diagnostics()
        {
            return RepositoryFactory.CreateDiagnosticsRepository(DataSourceType.SQLite, Context("Diagnostics"));
        }

        public static IAlarmsRepository Alarms()
        {
            return RepositoryFactory.CreateAlarmsRepository(DataSourceType.SQLite, Context("Alarms"));
        }

        /// <summary>
        /// SOAP hands a UTC time over as local time; the repositories take UTC.
        /// </summary>
        public static DateTime Utc(DateTime t)
        {
            if (t.Kind == DateTimeKind.Local)
                return t.ToUniversalTime();
            return DateTime.SpecifyKind(t, DateTimeKind.Utc);
        }

        public static Table ToTable(byte[] buffer)
        {
            Table table = new Table();
            table.Unserialize(new MemoryStream(buffer));
            return table;
        }

        public static byte[] ToBytes(Table table)
        {
            if (table == null)
                return null;
            MemoryStream ms = new MemoryStream();
            table.Serialize(ms);
            return ms.ToArray();
        }

        public static long Setting(string key, long defaultValue)
        {
            long value;
            if (long.TryParse(ConfigurationManager.AppSettings[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                return value;
            return defaultValue;
        }

        /// <summary>
        /// Deletes files in name order (oldest first, the names start with their date) while the files
        /// hold more than quota bytes; files that keep says must stay are skipped. Empty folders left
        /// behind are removed. Returns the number of files deleted.
        /// </summary>
        public static int DeleteOverQuota(string folder, string pattern, long quota, Predicate<FileInfo> keep)
        {
            List<FileInfo> files = new List<FileInfo>(new DirectoryInfo(folder).GetFiles(pattern, SearchOption.AllDirectories));
            files.Sort(delegate (FileInfo a, FileInfo b) { return string.CompareOrdinal(a.Name, b.Name); });
            long total = 0;
            foreach (FileInfo f in files)
                total += f.Length;
            int deleted = 0;
            foreach (FileInfo f in files)
            {
                if (total <= quota)
                    break;
                if (keep(f))
                    continue;
                total -= f.Length;
                f.Delete();
                deleted++;
                DirectoryInfo dir = f.Directory;
                while (dir.FullName.TrimEnd('/', '\\') != folder.TrimEnd('/', '\\') && dir.GetFileSystemInfos().Length == 0)
                {
                    dir.Delete();
                    dir = dir.Parent;
                }
            }
            return deleted;
        }
    }
}
