using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Burners.Data.Entities;
using Burners.LogPackage;
using Kernel.Message;
using LogProcessor.Rph.IO;
using ZedGraph;

namespace Burners.UI.Model
{
    /// <summary>
    /// External report files (.rph per heat, .rpd per day, .rpm per month) as a chart data
    /// source: one serie per trend column of the files and "Timestamp" (XL dates). A browsable
    /// source (heat reports) shows one file at a time, chosen by "SelectedIndex"; otherwise all
    /// the files are read one after the other into the same series.
    /// </summary>
    public class RphChartDataSource : BaseChartDataSource
    {
        public const int ModelVersion = 1;
        public const string DataSourceName = "Rph";
        public const string TimestampSerieName = "Timestamp";

        private string[] _files = new string[0];

        #region Constructors

        public RphChartDataSource()
            : base(DataSourceName, new SerieCollection(), new VarsManager())
        {
            Version = ModelVersion;
            CurrentIdx = -1;
        }

        public RphChartDataSource(Composite model)
            : base(model)
        {
            Version = ModelVersion;
            VarsManager = new VarsManager();
            CurrentIdx = -1;
            if (model.Properties.ContainsKey("Files")) { _files = (string[])model.Properties["Files"]; }
            if (model.Properties.ContainsKey("Browsable")) { Browsable = (bool)model.Properties["Browsable"]; }
            if (model.Properties.ContainsKey("CurrentIdx")) { CurrentIdx = Convert.ToInt32(model.Properties["CurrentIdx"], CultureInfo.InvariantCulture); }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The files are shown one at a time.
        /// </summary>
        public bool Browsable { get; set; }

        /// <summary>
        /// Index of the file shown (browsable source), -1 before any is read.
        /// </summary>
        public int CurrentIdx { get; private set; }

        public override bool IsTimestampSupported
        {
            get { return true; }
        }

        #endregion

        #region Methods

        public string[] GetFiles()
        {
            return _files;
        }

        public void SetFiles(string[] files)
        {
            _files = files ?? new string[0];
            CurrentIdx = -1;
        }

        public override Composite GetModel()
        {
            Composite model = base.GetModel();
            model.Properties["SourceName"] = DataSourceName;
            model.Properties.Add("Files", _files);
            model.Properties.Add("Browsable", Browsable);
            model.Properties.Add("CurrentIdx", CurrentIdx);
            return model;
        }

        /// <summary>
        /// The files are read on a pool thread; the series are filled and the callbacks run on the
        /// caller's thread. A read
        /// that fails is told through MessageEvent and the error callback.
        /// </summary>
        public override bool RequestDataAsync(object args, CallbackEventHandler succeed, CallbackEventHandler error = null)
        {
            RiseWorkingOn();
            return ThreadPool.QueueUserWorkItem(PerformRequest, new WorkItemArg(args
                , (sender, e) =>
                    {
                        Apply((LoadedFiles)e.Result);
                        e.Result = null;
                        RiseMessageEvent(new MessageEventArg(null, MessageType.Info, string.Format("{0} samples read", Series.Contains(TimestampSerieName) ? Series[TimestampSerieName].Count : 0), null));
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
                List<string> files = new List<string>();
                int idx = CurrentIdx;
                if (Browsable)
                {
                    if (args != null && args.Properties.ContainsKey("SelectedIndex"))
                    {
                        idx = Convert.ToInt32(args.Properties["SelectedIndex"], CultureInfo.InvariantCulture);
                    }
                    if (idx < 0 && _files.Length > 0) { idx = 0; }
                    if (idx >= 0 && idx < _files.Length) { files.Add(_files[idx]); }
                }
                else
                {
                    files.AddRange(_files);
                }

                Dictionary<string, List<double>> columns = new Dictionary<string, List<double>>();
                List<double> times = new List<double>();
                foreach (string file in files)
                {
                    ReadFile(file, columns, times);
                }

                LoadedFiles loaded = new LoadedFiles();
                loaded.Index = idx;
                loaded.Times = times.ToArray();
                loaded.Columns = columns;
                callbackArg.Result = loaded;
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
        /// The samples read on the pool thread, put in the series on the caller's thread.
        /// </summary>
        private class LoadedFiles
        {
            public int Index;
            public double[] Times;
            public Dictionary<string, List<double>> Columns;
        }

        private void Apply(LoadedFiles loaded)
        {
            SuspendTracking();
            Series.Clear();
            Series.Add(TimestampSerieName, loaded.Times);
            foreach (KeyValuePair<string, List<double>> column in loaded.Columns)
            {
                Series.Add(column.Key, column.Value.ToArray());
                if (!VarsManager.Contains(column.Key))
                {
                    // A file's column has no configured range: its axis scales to the values.
                    VarsManager.Add(new VarConfig(column.Key, true, 0, 100, 10, "0.00", string.Empty));
                    VarsManager.AddPath(column.Key, column.Key);
                }
            }
            CurrentIdx = loaded.Index;
            XAxisFormat = Browsable ? "HH:mm:ss" : "yyyy MM/dd HH:mm";
            ResumeTracking();
        }

        /// <summary>
        /// Appends the samples of one file; a column the earlier files lacked is filled with NaN
        /// for their samples, and so is a column this file lacks.
        /// </summary>
        private static void ReadFile(string file, Dictionary<string, List<double>> columns, List<double> times)
        {
            using (RphLogReader reader = new RphLogReader(file))
            {
                reader.Read();
                int before = times.Count;
                // The last column is the timestamp; its slot in a sample follows the trends.
                int trends = reader.Columns.Count - 1;
                List<string> names = new List<string>();
                for (int i = 0; i < trends; i++)
                {
                    string name = reader.Columns[i].Name;
                    names.Add(name);
                    if (!columns.ContainsKey(name))
                    {
                        List<double> empty = new List<double>();
                        for (int j = 0; j < before; j++) { empty.Add(double.NaN); }
                        columns.Add(name, empty);
                    }
                }
                foreach (object[] sample in reader.Samples)
                {
                    object ts = sample[trends];
                    times.Add(ts is DateTime ? XDate.DateTimeToXLDate((DateTime)ts) : double.NaN);
                    for (int i = 0; i < trends; i++)
                    {
                        columns[names[i]].Add(sample[i] != null ? Convert.ToDouble(sample[i], CultureInfo.InvariantCulture) : double.NaN);
                    }
                }
                foreach (List<double> values in columns.Values)
                {
                    while (values.Count < times.Count) { values.Add(double.NaN); }
                }
            }
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Label) ? string.Format("External files ({0})", _files.Length) : Label;
        }

        #endregion
    }
}
