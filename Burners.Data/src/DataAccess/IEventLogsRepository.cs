/*
 * Contract for CarbEstim and slag sample events. Tables are queried over a UTC range with chosen
 * field names, optionally capped by a limit and filtered with CarbEstimSampleFilter. Single events
 * are fetched by timestamp and sample count or by heat number, and both kinds are saved from a
 * Table.
 */
using System;
using System.Collections.Generic;
using Kernel.Message;

namespace Burners.Data.DataAccess
{
	public interface IEventLogsRepository : IRepository, IDisposable 
	{
		Table GetCarbEstimTable(string fieldNames, DateTime utcFrom, DateTime utcTo);

		Table GetCarbEstimTable(string fieldNames, DateTime utcFrom, DateTime utcTo, int limit);

		Table GetCarbEstimTable(string fieldNames, DateTime utcFrom, DateTime utcTo, int limit, CarbEstimSampleFilter opt);

		Table GetSlagSampleTable(string fieldNames, DateTime utcFrom, DateTime utcTo);

		/// <summary>
		/// Unlike the other range queries, this selects data through a list of paths rather than a
		/// field-name string.
		/// </summary>
		Table GetSlagAndHeatSampleTable(IList<string> paths, DateTime utcFrom, DateTime utcTo);

		Table GetCarbEstimEvent(DateTime timestamp, UInt16 sampleCount);

		Table GetSlagSampleEvent(DateTime timestamp, UInt16 sampleCount);

		Table GetCarbEstimEvent(Int64 heatNumber);

		Table GetSlagSampleEvent(Int64 heatNumber);

		Table GetSlagSampleEvent(Int64 heatNumber, DateTime utcStartTime);

		void SaveCarbEstimEvent(Table log);

		void SaveSlagSampleEvent(Table log);
	}
}
