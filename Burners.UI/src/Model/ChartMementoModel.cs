/*
 * Holds the saved settings of one chart and converts them to and from a Composite memento tree.
 * The constructor reads a memento and accepts older layouts, where Version, Id, NumberOfBins, the
 * axis settings or top-level visibility flags may be missing or placed differently. It fills
 * defaults for anything absent and then marks the model as version 2. GetModel writes the current
 * state back under fixed keys, while DefaultMemento and CreateMemento build new trees without an
 * instance. Pencil sets, conditions and axis settings travel as Binary children, serialized
 * through memory streams, and static helpers encode and decode series names built from a group-by
 * path, a group value and a variable path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Globalization;

using Kernel.Message;

using Burners.UI.Properties;
using Burners.LogPackage;
using Burners.Data.Entities;

using SYNOLIO.Utilities;
using System.Text.RegularExpressions;

namespace Burners.UI.Model
{
    /// <summary>
    /// A chart's settings, filled from a memento or copied from another IChartMemento, and written
    /// back through GetModel.
    /// </summary>
    public sealed class ChartMementoModel : IChartMemento
    {
        /// <summary>
        /// CreateMemento stamps this value, and the constructor always leaves _ver at 2 after
        /// loading.
        /// </summary>
        public const int CurrentVersion = 2;
        /// <summary>
        /// Root node name given to every chart memento built in this class; the constructor does
        /// not check it on input.
        /// </summary>
        public const string ChartMementoName = "ChartMomento";

        private int _ver;
        private PencilSetCollection _psetColl;
        private ConditionExpression _condExp;
        /// <summary>
        /// Starts as a copy of the memento's Options collection, overlaid with any top-level
        /// visibility flags; GetModel writes all of it under Options.
        /// </summary>
        private Dictionary<string, object> _options = new Dictionary<string, object>();           // view options
        private string _xPath;
        private string _zPath;
        private ChartType _chartType;
        /// <summary>
        /// Regression defaults used when a memento has no Regression child: an empty path,
        /// least-squares fit and red.
        /// </summary>
        private ChartMementoModel()
        {
            RegressionPath = string.Empty;
            RegressionType = FitType.LeastSquare;
            RegressionColor = Color.Red;
        }

        public ChartMementoModel(Composite memento): this()
        {
            // Title is optional, and a missing key yields an empty string.
            Title = memento.Properties.ContainsKey("Title") ? (string)memento.Properties["Title"] : string.Empty;
            // PencilSets is read with no presence check, so every memento passed in must carry it
            // as a Binary child.
            Binary bytes = memento["PencilSets"] as Binary;
            _psetColl = new PencilSetCollection();
            _psetColl.Unserialize(new MemoryStream(bytes.Memory));
            // Without a Version property _ver stays 0 and Id is not read; Id is read only when the
            // version is 2 or higher.
            if (memento.Properties.ContainsKey("Version"))
            {
                _ver = Convert.ToInt32(memento.Properties["Version"], CultureInfo.InvariantCulture);
                if (_ver > 1)
                {
                    Id = Convert.ToString(memento.Properties["Id"], CultureInfo.InstalledUICulture);
                }
            }
            // An absent or empty Id gets a fresh GUID, so every loaded model has an Id for
            // ToString and GetModel.
            if (string.IsNullOrEmpty(Id))
            {
                Id = Guid.NewGuid().ToString();
            }
            // XPath, ZPath and ChartType are read with no presence check; ChartType is stored by
            // enum name, such as "Trend", and Enum.Parse throws on a name it does not know.
            _xPath = Convert.ToString(memento.Properties["XPath"], CultureInfo.InvariantCulture);
            _zPath = Convert.ToString(memento.Properties["ZPath"], CultureInfo.InvariantCulture);

            var chartType = Convert.ToString(memento.Properties["ChartType"], CultureInfo.InvariantCulture);
            _chartType = (ChartType) Enum.Parse(typeof (ChartType), chartType);
            DataSourceId = memento.Properties.ContainsKey("DataSourceId")
                               ? (string) memento.Properties["DataSourceId"]
                               : string.Empty;
            // A missing NumberOfBins falls back to 20; a stored value must be a boxed int for the
            // cast.
            NumberOfBins = memento.Properties.ContainsKey("NumberOfBins") ? (int)memento.Properties["NumberOfBins"] : 20;
            // CreateMemento writes conditions under "Conditions" and GetModel under
            // "ConditionExpression"; the first key wins if both exist, and with neither _condExp
            // stays null.
            if (memento.ContainsKey("Conditions"))
            {
                bytes = memento["Conditions"] as Binary;
                _condExp = new ConditionExpression();
                _condExp.Unserialize(new MemoryStream(bytes.Memory));
            }
            else if (memento.ContainsKey("ConditionExpression"))
            {
                bytes = memento["ConditionExpression"] as Binary;
                _condExp = new ConditionExpression();
                _condExp.Unserialize(new MemoryStream(bytes.Memory));                
            }
            // Each entry of the Options collection is added under its own key, before the
            // top-level flags below can overwrite some of them.
            if (memento.ContainsKey("Options"))
            {
                Collection options = memento["Options"] as Collection;
                foreach (var key in options.Keys)
                {
                    _options.Add(key, options[key]);
                }
            }
            // The fit type is stored as an int and cast back to FitType, and the color as an ARGB
            // int, with red when it is absent.
            if (memento.ContainsKey("Regression"))
            {
                Composite regression = (Composite)memento["Regression"];
                RegressionPath = (string)regression.Properties["Path"];
                RegressionType = (FitType)(int)regression.Properties["RegressionType"];
                RegressionColor = regression.Properties.ContainsKey("RegressionColor")
                                      ? Color.FromArgb((int) regression.Properties["RegressionColor"])
                                      : Color.Red;
            }
            // Without a GroupBy child GroupByPath stays null, so IsGroupBy is false; IsMultiChart
            // defaults to false when its key is absent.
            if (memento.ContainsKey("GroupBy"))
            {
                Composite eventGroup = (Composite)memento["GroupBy"];
                GroupByPath = (string)eventGroup.Properties["Path"];
                AggregationType = (DistributionAggrType)(int)eventGroup.Properties["AggregationType"];
                IsMultiChart = eventGroup.Properties.ContainsKey("IsMultiChart")
                                    ? (bool) eventGroup.Properties["IsMultiChart"]
                                    : false;
            }
            // Without stored X axis settings, a PencilSet named after XPath is built holding one
            // Pencil on that same path.
            if (memento.ContainsKey("XAxisSettings"))
            {
                var xsetting = memento["XAxisSettings"] as Binary;
                XAxisSettings = PencilSet.Unserialize(new MemoryStream(xsetting.Memory));
            }
            else
            {
                XAxisSettings = new PencilSet(XPath);
                XAxisSettings.Add(new Pencil(XPath));
            }
            // Same fallback for the Z axis, keyed on ZPath, which may be an empty string.
            if (memento.ContainsKey("ZAxisSettings"))
            {
                var zsetting = memento["ZAxisSettings"] as Binary;
                ZAxisSettings = PencilSet.Unserialize(new MemoryStream(zsetting.Memory));
            }
            else
            {
                ZAxisSettings = new PencilSet(ZPath);
                ZAxisSettings.Add(new Pencil(ZPath));
            }
            // These four visibility flags may sit as top-level properties. They are moved into
            // _options (a top-level one replaces the same key read from "Options"), and GetModel
            // writes them back only inside "Options".
            if (memento.Properties.ContainsKey("IsHeaderVisible"))
            {
                _options["IsHeaderVisible"] = Convert.ToBoolean(memento.Properties["IsHeaderVisible"]);
            }
            if (memento.Properties.ContainsKey("IsStatusBarVisible"))
            {
                _options["IsStatusBarVisible"] = Convert.ToBoolean(memento.Properties["IsStatusBarVisible"]);
            }
            if (memento.Properties.ContainsKey("XAxisAutoScale"))
            {
                _options["XAxisAutoScale"] = Convert.ToBoolean(memento.Properties["XAxisAutoScale"]);
            }
            if (memento.Properties.ContainsKey("RightAutoScroll"))
            {
                _options["RightAutoScroll"] = Convert.ToBoolean(memento.Properties["RightAutoScroll"]);
            }
            // Whatever version was read, the loaded model reports version 2, so GetModel writes 2.
            _ver = 2;
        }

        /// <summary>
        /// Each read builds a new trend chart memento with a new Id: time on LocalTimestamp, no Z
        /// path, 20 bins, no pencil sets, conditions or options, and default regression and
        /// group-by children.
        /// </summary>
        public static Composite DefaultMemento
        {
            get
            {
                Composite memento = new Composite(ChartMementoName);
                memento.Properties.Add("Id", Guid.NewGuid().ToString());
                memento.Properties.Add("Title", string.Empty);
                memento.Properties.Add("Version", 2);
                memento.Properties.Add("XPath", "LocalTimestamp");
                memento.Properties.Add("ZPath", string.Empty);
                memento.Properties.Add("ChartType", Enum.GetName(typeof(ChartType), ChartType.Trend));
                memento.Properties.Add("NumberOfBins", 20);

                PencilSetCollection psets = new PencilSetCollection();
                Binary psetContent = new Binary();
                MemoryStream stream = new MemoryStream();
                psets.Serialize(stream);
                psetContent.Memory = stream.ToArray();
                memento.Add("PencilSets", psetContent);

                Composite regression = DefaultRegressionModel;
                memento.Add("Regression", regression);

                Composite groupBy = DefaultGroupByModel;
                memento.Add("GroupBy", groupBy);


                Binary bytes = new Binary();
                stream = new MemoryStream();
                // The axis sets written here hold no pencils, unlike the constructor's fallback,
                // which adds one pencil when the axis entry is missing.
                PencilSet set = new PencilSet("LocalTimestamp");
                set.Serialize(stream);
                bytes.Memory = stream.ToArray();
                memento.Add("XAxisSettings", bytes);

                bytes = new Binary();
                stream = new MemoryStream();
                set = new PencilSet(string.Empty);
                set.Serialize(stream);
                bytes.Memory = stream.ToArray();
                memento.Add("ZAxisSettings", bytes);


                return memento;
            }
        }

        /// <summary>
        /// Same as the full overload with an empty Z path.
        /// </summary>
        public static Composite CreateMemento(string xPath, ChartType chartType, PencilSetCollection psetCollection,
                                              ConditionExpression conCollection = null, Dictionary<string, object> options = null)
        {
            return CreateMemento(xPath, string.Empty, chartType, psetCollection, conCollection, options);
        }

        /// <summary>
        /// Builds a new memento with a fresh Id; null paths are stored as empty strings, and
        /// psetCollection is serialized with no null check, so it must be supplied.
        /// </summary>
        public static Composite CreateMemento(string xPath, string zPath, ChartType chartType, PencilSetCollection psetCollection,
                                              ConditionExpression conCollection = null, Dictionary<string, object> options = null)
        {
            Composite memento = new Composite(ChartMementoName);
            memento.Properties.Add("Id", Guid.NewGuid().ToString());
            memento.Properties.Add("Title", string.Empty);
            memento.Properties.Add("Version", CurrentVersion);
            memento.Properties.Add("XPath", xPath == null ? string.Empty : xPath);
            memento.Properties.Add("ZPath", zPath == null ? string.Empty : zPath);
            memento.Properties.Add("ChartType", Enum.GetName(typeof(ChartType), chartType));
            memento.Properties.Add("NuberOfBins", 20);

            // save pencil set
            Binary bytes = new Binary();
            MemoryStream stream = new MemoryStream();
            psetCollection.Serialize(stream);
            bytes.Memory = stream.ToArray();
            memento["PencilSets"] = bytes;

            // save condition expression
            if (null != conCollection && conCollection.IsValid)
            {
                bytes = new Binary();
                stream = new MemoryStream();
                conCollection.Serialize(stream);
                bytes.Memory = stream.ToArray();
                memento.Add("Conditions", bytes);
            }

            // add options
            if (null != options && options.Count > 0)
            {
                Collection opts = new Collection();
                foreach (var opt in options)
                {
                    opts.Add(opt.Key, opt.Value);
                }
                memento.Add("Options", opts);
            }

            memento.Add("Regression", DefaultRegressionModel);
            memento.Add("GroupBy", DefaultGroupByModel);

            // assign a default axis settings, so that in case the UI settings dialog is not shown
            // the system can work
            bytes = new Binary();
            stream = new MemoryStream();
            // Axis sets are named after their paths so that SetAxisSettings can later match them
            // by Id.
            PencilSet set = new PencilSet(xPath == null ? string.Empty : xPath);
            set.Serialize(stream);
            bytes.Memory = stream.ToArray();
            memento.Add("XAxisSettings", bytes);

            bytes = new Binary();
            stream = new MemoryStream();
            set = new PencilSet(zPath == null ? string.Empty : zPath);
            set.Serialize(stream);
            bytes.Memory = stream.ToArray();
            memento.Add("ZAxisSettings", bytes);

            return memento;
        }

        /// <summary>
        /// Each read returns a new Composite, so GetModel can overwrite its properties without side
        /// effects; fit type and color are stored as ints, the forms the constructor casts back.
        /// </summary>
        public static Composite DefaultRegressionModel
        {
            get
            {
                Composite memento = new Composite("Regression");
                memento.Properties.Add("Path", string.Empty);
                memento.Properties.Add("RegressionType", 0);
                memento.Properties.Add("RegressionColor", Color.Red.ToArgb());
                return memento;
            }
        }

        /// <summary>
        /// Each read returns a new Composite with an empty path, aggregation type 0 and a single
        /// chart.
        /// </summary>
        public static Composite DefaultGroupByModel
        {
            get
            {
                Composite memento = new Composite("GroupBy");
                memento.Properties.Add("Path", string.Empty);
                memento.Properties.Add("AggregationType", 0);
                memento.Properties.Add("IsMultiChart", false);
                return memento;
            }
        }

        /// <summary>
        /// Pairs every path with every group, paths in the outer loop: paths {"A","B"}, groups
        /// {1,2} and groupByPath "G" give "G[1]-[A]", "G[2]-[A]", "G[1]-[B]", "G[2]-[B]";
        /// string.Format formats the group number in the current culture.
        /// </summary>
        public static string[] EncodeGroupedPaths(ICollection<string> paths, ICollection<double> groups, string groupByPath)
        {
            List<string> encodedPaths = new List<string>();
            foreach (var path in paths)
            {
                foreach (var group in groups)
                {
                    var g = (double)group;
                    var enc = string.Format("{0}[{1}]-[{2}]", groupByPath, g, path);
                    encodedPaths.Add(enc);
                }
            }
            return encodedPaths.ToArray();

        }
        /// <summary>
        /// Returns the text in the second brackets, e.g. "G[1]-[A]" gives "A"; the match needs a
        /// group of digits only and names of letters, digits and dots, and anything else returns an
        /// empty string.
        /// </summary>
        public static string DecodeGroupedPath(string encodedPath)
        {
            Match m = Regex.Match(encodedPath, @"^[a-zA-Z0-9.]+\[\d+\]\-\[(?<path>[a-zA-Z0-9.]+)]");
            if (m.Success && m.Captures.Count > 0)
            {
                return m.Groups["path"].Value;
            }
            return "";
        }
        /// <summary>
        /// Also yields the group as a double, e.g. "G[3]-[A]" returns "A" with group 3; when the
        /// pattern does not match, the result is an empty string and group is NaN.
        /// </summary>
        public static string DecodeGroupedPath(string encodedPath, out double group)
        {
            group = Double.NaN;
            Match m = Regex.Match(encodedPath, @"^[a-zA-Z0-9.]+\[(?<group>\d+)\]\-\[(?<path>[a-zA-Z0-9.]+)\]");
            if (m.Success && m.Captures.Count > 0)
            {
                group = Double.Parse(m.Groups["group"].Value);
                return m.Groups["path"].Value;
            }
            return "";
        }
        #region IChartMemento
        public int Version { get { return _ver; } }
        public string Id { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Returns the live collection, which SetValues clears and refills in place.
        /// </summary>
        public PencilSetCollection PencilSets { get { return _psetColl; } }
        public ConditionExpression ConditionExpression { get { return _condExp;} set { _condExp = value; } }
        public Dictionary<string, object> Options { get { return _options; } }
        public string XPath { get { return _xPath; } set { _xPath = value; } }
        public string ZPath { get { return _zPath; } set { _zPath = value; } }
        public ChartType ChartType { get { return _chartType; } set { _chartType = value; }}
        public string DataSourceId { get; set; }
        public FitType RegressionType { get; set; }
        public string RegressionPath { get; set; }
        public Color RegressionColor { get; set; }
        public string GroupByPath { get; set; }
        public int NumberOfBins { get; set; }
        public DistributionAggrType AggregationType { get; set; }
        /// <summary>
        /// True whenever a group-by path is set; null or empty means no grouping.
        /// </summary>
        public bool IsGroupBy
        {
            get { return !string.IsNullOrEmpty(GroupByPath); }
        }
        public PencilSet XAxisSettings { get; set; }
        public PencilSet ZAxisSettings { get; set; }
        public bool IsMultiChart { get; set; }
        /// <summary>
        /// Writes the whole model under the keys the constructor reads; null paths and DataSourceId
        /// become empty strings, Options is always written even when empty, and both axis settings
        /// must be non-null.
        /// </summary>
        public Composite GetModel()
        {
            Composite memento = new Composite(ChartMementoName);
            memento.Properties.Add("Id", Id);
            memento.Properties.Add("Title", Title);
            memento.Properties.Add("Version", Version);
            memento.Properties.Add("XPath", string.IsNullOrEmpty(XPath) ? string.Empty : XPath);
            memento.Properties.Add("ZPath", string.IsNullOrEmpty(ZPath) ? string.Empty : ZPath);
            memento.Properties.Add("ChartType", Enum.GetName(typeof(ChartType), ChartType));
            memento.Properties.Add("DataSourceId", string.IsNullOrEmpty(DataSourceId) ? string.Empty : DataSourceId);
            memento.Properties.Add("NumberOfBins", NumberOfBins);

            Binary bytes = new Binary();
            using (MemoryStream stream = new MemoryStream())
            {
                PencilSets.Serialize(stream);
                bytes.Memory = stream.ToArray();
                memento.Add("PencilSets", bytes);
            }

            // Conditions are saved under "ConditionExpression" only when set; the constructor
            // accepts this key as the second choice after "Conditions".
            if (null != ConditionExpression)
            {
                bytes = new Binary();
                using (MemoryStream stream = new MemoryStream())
                {
                    ConditionExpression.Serialize(stream);
                    bytes.Memory = stream.ToArray();
                    memento.Add("ConditionExpression", bytes);
                }
            }

            Collection options = new Collection("Options");
            if (null != Options)
            {
                foreach(var kvp in Options)
                {
                    options.Add(kvp.Key, kvp.Value);
                }
            }
            memento.Add("Options", options);

            // Starts from the default child and overwrites every key, so the stored layout matches
            // the one DefaultRegressionModel produces.
            Composite regression = DefaultRegressionModel;
            regression.Properties["Path"] = RegressionPath;
            regression.Properties["RegressionType"] = (int)RegressionType;
            regression.Properties["RegressionColor"] = RegressionColor.ToArgb();
            memento.Add("Regression", regression);

            Composite groupBy = DefaultGroupByModel;
            groupBy.Properties["Path"] = GroupByPath;
            groupBy.Properties["AggregationType"] = (int)AggregationType;
            groupBy.Properties["IsMultiChart"] = IsMultiChart;
            memento.Add("GroupBy", groupBy);

            bytes = new Binary();
            using (MemoryStream stream = new MemoryStream())
            {
                XAxisSettings.Serialize(stream);
                bytes.Memory = stream.ToArray();
                memento.Add("XAxisSettings", bytes);
            }

            bytes = new Binary();
            using (MemoryStream stream = new MemoryStream())
            {
                ZAxisSettings.Serialize(stream);
                bytes.Memory = stream.ToArray();
                memento.Add("ZAxisSettings", bytes);
            }
            return memento;
        }

        /// <summary>
        /// Copies chart settings from another memento; Id, DataSourceId, RegressionColor and both
        /// axis settings are left unchanged, and a null source condition keeps the current one.
        /// </summary>
        public void SetValues(IChartMemento source)
        {
            Title = source.Title;
            XPath = source.XPath;
            ZPath = source.ZPath;
            ChartType = source.ChartType;
            NumberOfBins = source.NumberOfBins;
            if (null != source.ConditionExpression)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    // Rebuilding the condition through a serialize and unserialize round trip
                    // gives this model its own ConditionExpression instance.
                    source.ConditionExpression.Serialize(stream);
                    _condExp = new ConditionExpression();
                    // The stream is rewound after Serialize, so Unserialize starts reading at
                    // its start position.
                    stream.Position = 0;
                    _condExp.Unserialize(stream);
                }
            }
            // Clearing first means sets absent from the source do not remain.
            PencilSets.Clear();
            foreach (var ps in source.PencilSets)
            {
                PencilSets.Add(ps);
            }

            Options.Clear();
            foreach (var opt in source.Options)
            {
                Options.Add(opt.Key, opt.Value);
            }
            RegressionPath = source.RegressionPath;
            RegressionType = source.RegressionType;
            GroupByPath = source.GroupByPath;
            AggregationType = source.AggregationType;
            IsMultiChart = source.IsMultiChart;
        }

        /// <summary>
        /// Each configurable is matched by Id against the pencil sets and both axis settings, so
        /// one item can update several targets, and items with no match are ignored.
        /// </summary>
        public void SetAxisSettings(ICollection<IVarConfigurable> psets)
        {
            foreach (var pset in psets)
            {
                if (PencilSets.Contains(pset.Id))
                {
                    PencilSets[pset.Id].SetConfiguration(pset);
                } 
                if (pset.Id.Equals(XAxisSettings.Id) )
                {
                    XAxisSettings.SetConfiguration(pset);                    
                }
                if (pset.Id.Equals(ZAxisSettings.Id))
                {
                    ZAxisSettings.SetConfiguration(pset);
                }
            }
        }

        /// <summary>
        /// Falls back to the Id's text before the first '-', e.g. an Id "1a2b3c4d-..." shows as
        /// "1a2b3c4d".
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Title)) return Title;

            return Id.Split('-')[0];
        }
        #endregion
    }
}
