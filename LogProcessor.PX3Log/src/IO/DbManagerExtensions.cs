/*
 * Extension that hands a PX3LogReader's columns and sample rows to an IDbManager in one call.
 */
using System.Collections.Generic;
using LogProcessor.Core.Db;
using LogProcessor.Core.Configuration;
using DigitArcPX3.LogPackage;
using Kernel.Message;
using Column = LogProcessor.Core.Configuration.Column;
using LogProcessor.Core;

namespace LogProcessor.PX3Log.IO
{
	public static class DbManagerExtensions
	{
		public static void PushLogs(this IDbManager dbManager, PX3LogReader reader)
		{
			// Without a header there are no columns, so only a warning is logged.
			if (reader.HeaderRead)
			{
				var columns = reader.Columns as List<Column>;
				dbManager.PushLogs(columns, reader.Samples as List<object[]>);
			}
			else
				EventLogManager.Logger.Warnning("Push logs operation was not performed. The reader has not been read.");
		}
	}
}
