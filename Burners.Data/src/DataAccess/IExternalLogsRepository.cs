/*
 * Contract for external logs: variables per UTC year, a tracking time that is read and updated, a
 * resume table, and log cleanup.
 */
using System;
using Kernel.Message;

namespace Burners.Data.DataAccess
{
	public interface IExternalLogsRepository : IRepository, IDisposable 
	{
		string[] GetExternalLogsVariables(int utcYear);

		DateTime GetTrackingTime();

		void CleanUpLogs();

		Table GetResumeTable();

		void InsertResumeTable(Table resume);

		void UpdateTrackingTime(DateTime utcTimestamp);

	}
}
