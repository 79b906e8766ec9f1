/*
 * Contract for time-indexed heat log packages. A heat log is started by its UTC start time, and
 * whole packages are saved from a Composite and read back as bytes. Log rows are queried as Tables
 * over UTC ranges, by start time, or counted.
 */
using System;
using System.Collections;
using Kernel.Message;

namespace Burners.Data.DataAccess
{
	public interface ILogsRepository : IRepository, IDisposable 
	{
		// Metodos utilizados por la capa de aplicación
		Table GetLogsTable(DateTime utcTimestamp);

		Table GetLogsTable(string fieldNames, DateTime utcFrom, DateTime utcTo);

		Table GetLogsTable(string fieldNames, DateTime utcFrom, DateTime utcTo, bool partialInclusive);

		Table GetLogsByStartTimeTable(DateTime utcFrom, DateTime utcTo);

		/// <summary>
		/// Takes an ordering clause as a string in place of the default order.
		/// </summary>
		Table GetLogsByStartTimeTable(DateTime utcFrom, DateTime utcTo, string orderBy);


		byte[] GetPackage(DateTime utcTimestamp);

		/// <summary>
		/// Returns a non-generic ArrayList, so callers must cast each element themselves.
		/// </summary>
		ArrayList GetPackages(DateTime utcFrom, DateTime utcTo);

		void NewHeatLog(DateTime utcStartTime);

		// Agrega el paquete a Packages
		void SaveHeatLogFile(Composite packageModel);
		// Indica si existe el paquete
		bool ContainsPackage(DateTime utcTimestamp);

		DateTime GetPackageStartTime(DateTime utcTimestamp);

		DateTime GetPackageEndTime(DateTime utcTimestamp);

		/// <summary>
		/// Takes its columns as one string, like GetLogsTable with fieldNames.
		/// </summary>
		Table GetLogsTableVer2(string strColumnNames, DateTime utcFrom, DateTime utcTo, bool partialInclusive);

		int CountLogsTable(DateTime utcFrom, DateTime utcTo, bool partialInclusive);

	}
}
