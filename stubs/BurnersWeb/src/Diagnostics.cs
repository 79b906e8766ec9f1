// Stand-in for the product's web-services server (not in the repository): Diagnostics.asmx, called by
// 013 Logger and 015 (CleanUp), working through 001's diagnostics repository.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Web.Services;

namespace Burners.Web
{
    /// <summary>
    /// Diagnostics logs in daily files, Diagnostics/yyyy/MM/yyyyMMdd.sqlite.
    /// </summary>
    [WebService(Namespace = "http://www.synolio.com/Burners")]
    [WebServiceBinding(Name = "DiagnosticsSoap", Namespace = "http://www.synolio.com/Burners")]
    public class Diagnostics : WebService
    {
        /// <summary>
        /// A serialized "Diagnostics" Composite holding Table "Logs".
        /// </summary>
        [WebMethod]
        public void AddLogs(byte[] buffer)
        {
            using (var repository = WebRoot.Diagnostics())
                repository.AddLog(buffer);
        }

        /// <summary>
        /// Up to count lines "yyyyMMddTHHmmss.fffZ$Priority$Source$Message$InnerData$Display" before timestamp.
        /// </summary>
        [WebMethod]
        public string[] GetLogBefore(DateTime timestamp, short count)
        {
            using (var repository = WebRoot.Diagnostics())
                return repository.GetLogBefore(WebRoot.Utc(timestamp), count);
        }

        [WebMethod]
        public byte[] Ping(byte[] echoData)
        {
            return echoData;
        }

        /// <summary>
        /// 015 -DiagnosticsCleanup: deletes the oldest months (yyyy/MM folders) beyond DiagnosticsMonthsKept
        /// (Web.config); this month is always kept.
        /// </summary>
        [WebMethod]
        public void CleanUp()
        {
            string root = WebRoot.Folder("Diagnostics");
            List<string> months = new List<string>();
            foreach (string year in Directory.GetDirectories(root))
                foreach (string month in Directory.GetDirectories(year))
                    months.Add(Path.GetFileName(year) + "/" + Path.GetFileName(month));
            months.Sort(StringComparer.Ordinal);
            string thisMonth = DateTime.UtcNow.ToString("yyyy'/'MM", CultureInfo.InvariantCulture);
            long kept = WebRoot.Setting("DiagnosticsMonthsKept", 12);
            for (int i = 0; i < months.Count - kept; i++)
            {
                if (months[i] == thisMonth)
                    continue;
                string folder = Path.Combine(root, months[i]);
                Directory.Delete(folder, true);
                if (Directory.GetFileSystemEntries(Path.GetDirectoryName(folder)).Length == 0)
                    Directory.Delete(Path.GetDirectoryName(folder));
            }
        }
    }
}
