using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.LogPackage;
using Kernel.Message;
using ZedGraph;

namespace Burners.UI.Model
{
    /// <summary>
    /// The heat log of one heat (its log package, read from the web server) as a chart data
    /// source: one serie per variable of the package and "Timestamp" (local time, XL dates).
    /// A request names the heat by "HeatNumber" or by a UTC "Timestamp" inside it; with neither,
    /// the heat shown is read again, or the last heat when none is shown yet.
    /// </summary>
    public class HeatChartDataSource : BaseChartDataSource
    {
        public const int ModelVersion = 1;
        public const string DataSourceName = "HeatLog";
        public const string TimestampSerieName = "Timestamp";

        #region Constructors

        public HeatChartDataSource()
            : base(DataSourceName, new SerieCollection(), ScreenManager.Instance.VarsManager)
        {
            Version = ModelVersion;
            HeatSheetHeader = new HeatSheetHeader();
        }

        public HeatChartDataSource(Composite model)
            : base(model)
        {
            Version = ModelVersion;
            VarsManager = ScreenManager.Instance.VarsManager;
            HeatSheetHeader = new HeatSheetHeader();
            if (model.Properties.ContainsKey("HeatNumber"))
            {
                HeatSheetHeader.HeatNumber = Convert.ToInt64(model.Properties["HeatNumber"], CultureInfo.InvariantCulture);
            }
        }

        #endregion

        #region Properties

        public HeatSheetHeader HeatSheetHeader { get; private set; }

        public override bool IsTimestampSupported
        {
            get { return true; }
        }

        #endregion

        #region Methods

        public override Composite GetModel()
        {
            Composite model = base.GetModel();
            model.Properties["SourceName"] = DataSourceName;
            model.Properties.Add("HeatNumber", HeatSheetHeader.HeatNumber);
            return model;
        }

        /// <summary>
        /// The package is read on a pool thread; the series are filled and the callbacks run on
        /// the caller's thread. On failure the error callback gets the exception in Error and the
        /// message (a MessageEventArg) in Result.
        /// </summary>
        public override bool RequestDataAsync(object args, CallbackEventHandler succeed, CallbackEventHandler error)
        {
            RiseWorkingOn();
            return ThreadPool.QueueUserWorkItem(PerformRequest, new WorkItemArg(args
                , (sender, e) =>
                    {
                        Apply((LoadedHeat)e.Result);
                        e.Result = null;
                        if (succeed != null) { succeed(sender, e); }
                        RiseDataUpdated();
                        RiseWorkingOff();
                    }
                , (sender, e) =>
                    {
                        RiseMessageEvent((MessageEventArg)e.Result);
                        if (error != null) { error(sender, e); }
                        RiseWorkingOff();
                    }));
        }

        private void PerformRequest(object state)
        {
            WorkItemArg workItemArg = (WorkItemArg)state;
            CallbackEventArgs callbackArg = new CallbackEventArgs(workItemArg.Argument);
            try
            {
                Composite args = workItemArg.Argument as Composite;
                Composite heat;
                ITimePackage package;
                bool found;
                if (args != null && args.Properties.ContainsKey("HeatNumber"))
                {
                    found = WebClient.Instance.GetHeatLogPackage(Convert.ToInt64(args.Properties["HeatNumber"], CultureInfo.InvariantCulture), out heat, out package);
                }
                else if (args != null && args.Properties.ContainsKey("Timestamp"))
                {
                    found = WebClient.Instance.GetHeatLogPackage((DateTime)args.Properties["Timestamp"], out heat, out package);
                }
                else if (HeatSheetHeader.HeatNumber > 0)
                {
                    found = WebClient.Instance.GetHeatLogPackage(HeatSheetHeader.HeatNumber, out heat, out package);
                }
                else
                {
                    found = WebClient.Instance.GetHeatLogPackage(DateTime.UtcNow, out heat, out package);
                }

                if (!found || package == null)
                {
                    throw new DataClientException(Properties.Messages.NotAvailableData);
                }

                callbackArg.Result = LoadPackage(heat, package);
                workItemArg.CallSucceedCallback(this, callbackArg);
            }
            catch (Exception ex)
            {
                callbackArg.Error = ex;
                callbackArg.Result = new MessageEventArg(null, MessageType.Error, ex.Message, null);
                workItemArg.CallErrorCallback(this, callbackArg);
            }
        }

        /// <summary>
        /// The header and the values of a heat read on the pool thread, put in the series on the
        /// caller's thread.
        /// </summary>
        private class LoadedHeat
        {
            public HeatSheetHeader Header;
            public double[] Times;
            public Dictionary<string, double[]> Values;
        }

        private static LoadedHeat LoadPackage(Composite heat, ITimePackage package)
        {
            LoadedHeat loaded = new LoadedHeat();
            loaded.Header = new HeatSheetHeader();
            loaded.Header.HeatNumber = Convert.ToInt64(heat.Properties["HeatNumber"], CultureInfo.InvariantCulture);
            loaded.Header.UtcStartTime = DateTime.SpecifyKind(Convert.ToDateTime(heat.Properties["StartTime"], CultureInfo.InvariantCulture), DateTimeKind.Utc);
            loaded.Header.UtcEndTime = DateTime.SpecifyKind(Convert.ToDateTime(heat.Properties["EndTime"], CultureInfo.InvariantCulture), DateTimeKind.Utc);
            if (heat.Properties.ContainsKey("Duration"))
            {
                loaded.Header.TapToTap = Convert.ToDouble(heat.Properties["Duration"], CultureInfo.InvariantCulture);
            }

            DateTime[] timestamps = package.Timestamps;
            loaded.Times = new double[timestamps.Length];
            for (int i = 0; i < timestamps.Length; i++)
            {
                loaded.Times[i] = XDate.DateTimeToXLDate(Util.ToLocalTime(DateTime.SpecifyKind(timestamps[i], DateTimeKind.Utc)));
            }
            loaded.Values = package.GetValues(package.Definition.VariablesName, null);
            return loaded;
        }

        /// <summary>
        /// The series of the previous heat are replaced by those of the heat read.
        /// </summary>
        private void Apply(LoadedHeat loaded)
        {
            SuspendTracking();
            Series.Clear();
            Series.Add(TimestampSerieName, loaded.Times);
            foreach (KeyValuePair<string, double[]> pair in loaded.Values)
            {
                if (!Series.Contains(pair.Key))
                {
                    Series.Add(pair.Key, pair.Value);
                }
            }
            HeatSheetHeader = loaded.Header;
            XAxisFormat = "HH:mm:ss";
            ResumeTracking();
        }

        public override string ToString()
        {
            return string.Format("{0} {1}"
                               , string.IsNullOrEmpty(Label) ? "Heat Log" : Label
                               , HeatSheetHeader.HeatNumber > 0 ? HeatSheetHeader.HeatNumber.ToString(CultureInfo.InvariantCulture) : string.Empty);
        }

        #endregion
    }
}
