/*
 * Extends ILogsRepository with heat-numbered logs and water leak data. A heat is keyed by its UTC
 * start time together with an Int64 heat number. Its resume is saved as a Table and later updated
 * with column-value pairs. Water leak events and detections are saved, deleted, and queried by UTC
 * range, by heat, or as the entry next to or before a timestamp, alongside statistics and heat
 * joins.
 */
using System;
using System.Collections;
using Kernel.Message;
using System.Collections.Generic;

namespace Burners.Data.DataAccess
{
	public interface IHeatLogsRepository : ILogsRepository, IRepository
	{
		Table GetLogsTable(Int64 heatNumber);

		/// <summary>
		/// Guarda la información referente al inicioi de un trazo
		/// </summary>
		/// <param name="utcStartTime"></param>
		/// <param name="heatNumber"></param>
		void SaveHeatNumber(DateTime utcStartTime, Int64 heatNumber);

		/// <summary>
		/// The UTC start time given here must match the one passed to SaveHeatNumber, since both
		/// methods key the heat by that value.
		/// </summary>
		void SaveHeatResume(DateTime utcStartTime, Table heatResume);

		Int64 GetPackageHeatNumber(DateTime utcStartTime);

		/// <summary>
		/// Takes column-name and value pairs, so only the listed columns of the stored resume are
		/// meant to change.
		/// </summary>
		void UpdateHeatResume(DateTime utcStartTime, IDictionary<string, object> values);

		Table GetNextHeat(DateTime utcTimestamp);

		Table GetPreviousHeat(DateTime utcTimestamp);

		string[] GetExternalVariables(int year);
		
		// Water Leak
		Table GetHeatLogsTableExtended(string heatColumns, string externalColumns, DateTime utcFrom, DateTime utcTo, bool partialInclusive);


		int SaveWaterLeakEvent(Table data);

		int SaveWaterLeakDetection(Table data);

		int DeleteWaterLeakEvent(DateTime utcTimestamp);

		Table GetWaterLeakEvents(DateTime utcFrom, DateTime utcTo);

		Table GetWaterLeakEvents(DateTime utcFrom, DateTime utcTo, int limit, bool partialInclusive);

		Table GetWaterLeakEvents(Int64 heatNumber);

		Table GetWaterLeakEvents(Int64 heatNumber, DateTime utcTimestamp);

		Table GetWaterLeakDetectionsHistory();

		Table GetWaterLeakDetections(DateTime utcFrom, DateTime utcTo, bool partialInclusive);

		Table GetWaterLeakDetections(DateTime utcFrom, DateTime utcTo);

		Table GetNextWaterLeakEvent(DateTime utcTimestamp);

		Table GetPreviousWaterLeakEvent(DateTime utcTimestamp);

		Table GetStatistics(DateTime utcFrom);

		Table GetFullStatistics(DateTime utcFrom);

		Table GetHeatsWLDetectionAndEvents(DateTime utcFrom, DateTime utcTo);

		Table GetHeatsWLDetection(DateTime utcFrom, DateTime utcTo, bool partialInclusive);

		Table GetHeatsWLDetection(DateTime utcFrom, DateTime utcTo);

		/// <summary>
		/// Unlike the other water leak queries, this returns a Composite selected by paths rather
		/// than a Table.
		/// </summary>
		Composite GetHeatsWLEvents(IList<string> paths, DateTime utcFrom, DateTime utcTo);

		DateTime GetLastHeatStartTime(Int64 heatNumber);

		bool IsWaterLeakActive(DateTime utcTs);
	}
}
