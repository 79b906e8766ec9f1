/*
 * Contract for diagnostic logs, stored from a byte buffer or from separate fields with a display
 * flag and an optional count. Logs are read back as string arrays by hour, day or month, or as a
 * count before a timestamp.
 */
using System;

namespace Burners.Data.DataAccess
{
	public interface IDiagnosticsRepository : IRepository, IDisposable 
	{
		void AddLog(byte[] buffer);

		void AddLog(int priority, string source, string message, string innerData, DateTime timestamp, bool display);

		void AddLog(int priority, string source, string message, string innerData, DateTime timestamp, bool display, int count);

		string[] GetHourLog(short hour, short day, short month, short year);
		string[] GetDayLog(short day, short month, short year);
		string[] GetMonthLog(short month, short year);

		string[] GetLogBefore(DateTime timestamp, short count);
		string[] GetLogBefore(DateTime timestamp, short count, short depth);

	}
}
