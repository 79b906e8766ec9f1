/*
 * Builds a SerieCollection from a time package and named NCalc expressions, then appends two
 * timestamp series and reports completion through an optional callback. Construction pushes the
 * UOM and variable managers into the package, so ProcessExpressions must run afterwards for Series
 * and Processed to carry results. Timestamps are converted to ZedGraph XL dates twice, once as UTC
 * and once as local time.
 */
using System;
using System.Collections.Generic;
using NCalc;
using ZedGraph;
using Burners.Diagnostics;
using Burners.LogPackage;
using CommonUtilities.UOM;

namespace Burners.Data.Entities
{
	public class SeriesProcessor
	{
		public delegate void SeriesProcessorCallback(SeriesProcessor proc);
		/// <summary>
		/// Invoked with this processor at the end of ProcessExpressions; null means no
		/// notification.
		/// </summary>
		private SeriesProcessorCallback Callback;


		public Kernel.Message.Composite PackageModel { get; private set; }

		public ITimePackage Package { get; private set; }

		public SerieCollection Series { get; private set; }

		public bool Processed { get; private set; }

		public Exception Error { get; private set; }

		public int TotalSamples { get; private set; }

		public string TimestampSerieName { get; private set; }

		public string LocalTimestampSerieName { get; private set; }

		/// <summary>
		/// Wraps the Composite model in a TimePackage and hands over to the package constructor.
		/// </summary>
		public SeriesProcessor(Kernel.Message.Composite model, UOMManager uomManager, IVarsManager varsManager, string timestampSerieName, string localTimestampSerieName, SeriesProcessorCallback callback)
			: this(new TimePackage(model), uomManager, varsManager, timestampSerieName, localTimestampSerieName, callback)
		{
		}

		public SeriesProcessor(ITimePackage package, UOMManager uomManager, IVarsManager varsManager, string timestampSerieName, string localTimestampSerieName, SeriesProcessorCallback callback)
		{
			Package = package;
			// Sets the managers on the package object itself, so any other holder of the same
			// package sees them too.
			Package.UOMManager = uomManager;
			Package.VarsManager = varsManager;
			TimestampSerieName = timestampSerieName;
			LocalTimestampSerieName = localTimestampSerieName;
			Callback = callback;
			// -1 marks a sample count that has not been set.
			TotalSamples = -1;
		}

		public void ProcessExpressions(Dictionary<string, Expression> expressions, Kernel.Message.Composite hmiModel)
		{
			Series = new SerieCollection(Package, expressions, hmiModel);

			// Procesamiento de timestamps
			DateTime[] utcTimestamps = Package.Timestamps;

			// A length mismatch is only logged; processing carries on with the shorter of the two
			// lengths.
			if (utcTimestamps.Length != Package.TotalSamples)
				Logger.Instance.Publish(Priority.High, DateTime.UtcNow, "UI.ScreenManager.TrendsProcess", "Wrong Time package");

			// Both arrays are sized by TotalSamples while the loop stops at the shorter length.
			// For example, 10 timestamps with TotalSamples 8 converts only the first 8, and 6
			// timestamps with TotalSamples 8 leaves entries 6 and 7 at 0.
			double[] localTimestamps = new double[Package.TotalSamples];
			double[] utcxDate = new double[Package.TotalSamples];
			for (int i = 0; i < utcTimestamps.Length && i < localTimestamps.Length; i++)
			{
				utcxDate[i] = XDate.DateTimeToXLDate(utcTimestamps[i]);
				// Forcing the Utc kind makes ToLocalTime shift the value even when its Kind is
				// Local, which ToLocalTime would otherwise return unchanged.
				DateTime localTime = DateTime.SpecifyKind(utcTimestamps[i], DateTimeKind.Utc).ToLocalTime();
				localTimestamps[i] = XDate.DateTimeToXLDate(localTime);
			}

			// The timestamp series are added after the expression series so both exist before
			// Processed is set and the callback runs.
			Series.Add(LocalTimestampSerieName, localTimestamps);
			Series.Add(TimestampSerieName, utcxDate);
			Processed = true;

			if (Callback != null)
			{
				Callback(this);
			}
		}
	}
}
