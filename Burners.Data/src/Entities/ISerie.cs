/*
 * Defines the double-valued series contract, with events for added items and list changes, an
 * optional base series and a flag to suppress events. It also declares SerieStatistics, a plain
 * struct holding one series' summary figures.
 */
using System;

namespace Burners.Data.Entities
{
	public interface ISerie
	{
		event EventHandler ItemAdded;
		event EventHandler ItemsListChanged;

		ISerie BaseSerie { get; }
		string Name { get; }
		double this[int index] { get; }
		int Count { get; }
		double[] Items { get; }
		bool PreventEvents { get;set; }

		void Reset();
		void Add(double item);
		void Add(double[] items);
		void Add(ISerie serie);
	}

	/// <summary>
	/// Holds no logic of its own: every field is public and filled by whatever code computes the
	/// statistics, with Serie naming the source series.
	/// </summary>
	public struct SerieStatistics
	{
		public ISerie Serie;
		public double Count;
		public double Sum;
		public double SumOfSqrs;
		public double Min;
		public double Max;
		public double Mean;
		public double StdDev;
		public double XPlus3Sigma;
		public double XMinus3Sigma;
		public int XPlus3SigmaCount;
		public int XMinus3SigmaCount;
		public int GtLES;
		public int LtLEI;
		public double CP;
		public double CPKSup;
		public double CPKInf;
	}
}
