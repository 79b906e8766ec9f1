/*
 * Contract for storing alarms, either from a raw byte buffer or from separate fields, and reading
 * them back as string arrays by period or before a timestamp.
 */
using System;

namespace Burners.Data.DataAccess
{
	public interface IAlarmsRepository
	{
		void AddAlarm(byte[] buffer);

		void AddAlarm(int priority, string source, string message, string innerData, DateTime timestamp);

		string[] GetHourAlarms(short hour, short day, short month, short year);
		string[] GetDayAlarms(short day, short month, short year);
		string[] GetMonthAlarms(short month, short year);

		string[] GetAlarmsBefore(DateTime timestamp, short count);
		string[] GetAlarmsBefore(DateTime timestamp, short count, short depth);

	}
}
