/*
 * Pushes an RphLogReader's columns and samples into an IDbManager once its header has been read;
 * otherwise it logs a warning and pushes nothing.
 */
using LogProcessor.Core;
using LogProcessor.Core.Db;
using LogProcessor.Core.Configuration;

namespace LogProcessor.Rph.IO
{
    public static class DbManagerExtensions
    {
        public static void PushLogs(this IDbManager dbManager, RphLogReader reader)
        {
            if (reader.HeaderRead)
            {
                var columns = reader.Columns;
                dbManager.PushLogs(columns, reader.Samples);
            }
            else
            {
                EventLogManager.Logger.Warnning("Push logs operation was not performed. The reader has not been read.");
            }
        }
   }
}
