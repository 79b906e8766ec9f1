/*
 * Sends a Burners reader's columns and samples to a database manager in one call.
 */
using LogProcessor.Core;
using LogProcessor.Core.Configuration;
using LogProcessor.Core.Db;


namespace LogProcessor.Burners.IO
{
    public static class DbManagerExtensions
    {
        public static void PushLogs(this IDbManager dbManager, BurnersLogReader reader)
        {
            // Only HeaderRead is checked, so a reader whose data was never read pushes its columns
            // with whatever Samples holds.
            if(reader.HeaderRead)
            {
                ColumnsCollection columns = reader.Columns;
                dbManager.PushLogs(columns, reader.Samples);
            }
            else
            {
                EventLogManager.Logger.Warnning("Push logs operation was not performed. The reader has not been read.");
            }
        }
    }
}
