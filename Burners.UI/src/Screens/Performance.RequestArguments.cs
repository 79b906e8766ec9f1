/*
 * Holds the request and result objects that the Performance screen uses to ask for a heat sheet or
 * for heat trends, plus fixed pencil sets for the trend chart. A HeatSheetRequestArgument is keyed
 * either by heat number or by a UTC timestamp, and IsByHeatNumber says which key counts. Its
 * Package, HeatSheet and HeatSheetHeader slots start null and are settable. A
 * HeatTrendsRequestArgument carries a tag and a time range in, and a Heats table out.
 * HeatTrendsPencilSets builds new variable-to-pencil pairings on every read, looking each variable
 * up by path in the screen manager's variable manager.
 */
#region Directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Burners.Diagnostics;
using Burners.Model;
using Burners.Data;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.LogPackage;
using Burners.UI.Compounds;
using Kernel.Message;
using Burners.Widgets;
using Burners.Widgets.Data;
using ZedGraph;
using Burners.UI.Model;
using Burners.Alarms;

#endregion

namespace Burners.UI.Screens
{
    public partial class Performance : BaseScreen, IView, IViewState
    {
        #region Types

        /// <summary>
        /// Each constructor sets only one of the two lookup keys; the other keeps its default (0 or
        /// DateTime.MinValue). Callers must check IsByHeatNumber before trusting either key.
        /// </summary>
        public sealed class HeatSheetRequestArgument
        {
            #region Members

            private Int64 _heatNumber;
            private DateTime _utcTimestamp;
            private ITimePackage _resultPackage;
            private Kernel.Message.Composite _resultHeatSheet;
            private Boolean _isByHeatNumber;
            private HeatSheetHeader _heatHeader;

            #endregion

            #region Constructors

            public HeatSheetRequestArgument(Int64 heatNumber)
            {
                _heatNumber = heatNumber;
                _isByHeatNumber = true;
            }

            public HeatSheetRequestArgument(DateTime timestamp)
            {
                // Normalises the timestamp to UTC. A Local value is converted, so 10:00 local at
                // UTC+2 becomes 08:00 UTC. An Unspecified value is only relabelled and not
                // shifted, so 10:00 Unspecified is taken as 10:00 UTC. A value already in UTC
                // passes through unchanged.
                _utcTimestamp = (timestamp.Kind == DateTimeKind.Local) ? timestamp.ToUniversalTime() : DateTime.SpecifyKind(timestamp, DateTimeKind.Utc);
                _isByHeatNumber = false;
            }

            #endregion

            #region Properties

            public Int64 HeatNumber
            {
                get
                {
                    return _heatNumber;
                }
            }

            public DateTime UtcTimestamp
            {
                get
                {
                    return _utcTimestamp;
                }
            }

            /// <summary>
            /// True only for the heat-number constructor and fixed for the object's lifetime, since
            /// no setter exists.
            /// </summary>
            public Boolean IsByHeatNumber
            {
                get
                {
                    return _isByHeatNumber;
                }
            }

            /// <summary>
            /// This and the two properties below are settable result slots that are null after
            /// construction. Nothing in this class fills them, so readers must allow for null.
            /// </summary>
            public ITimePackage Package
            {
                get
                {
                    return _resultPackage;
                }
                set
                {
                    _resultPackage = value;
                }
            }

            public Kernel.Message.Composite HeatSheet
            {
                get
                {
                    return _resultHeatSheet;
                }
                set
                {
                    _resultHeatSheet = value;
                }
            }

            public HeatSheetHeader HeatSheetHeader
            {
                get
                {
                    return _heatHeader;
                }
                set
                {
                    _heatHeader = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Input for a heat-trends query. Tag, From and To are fixed at construction, while Heats
        /// (null at first) and ReloadPencils can be changed later. From and To are stored exactly
        /// as given, with no change to their DateTimeKind.
        /// </summary>
        private sealed class HeatTrendsRequestArgument
        {
            #region Members

            private DateTime _from;
            private DateTime _to;
            private Kernel.Message.Table _resultHeats;
            private String _tag;
            private Boolean _realoadPencils;

            #endregion
            #region Constructors

            public HeatTrendsRequestArgument(String tag, DateTime from, DateTime to)
            {
                _tag = tag;
                _from = from;
                _to = to;
                // Every new argument starts with ReloadPencils true; only the setter can clear it.
                _realoadPencils = true;
            }

            #endregion

            #region Properties

            public String Tag
            {
                get
                {
                    return _tag;
                }
            }

            public DateTime From
            {
                get
                {
                    return _from;
                }
            }

            public DateTime To
            {
                get
                {
                    return _to;
                }
            }

            public Kernel.Message.Table Heats
            {
                get 
                { 
                    return _resultHeats; 
                }
                set 
                { 
                    _resultHeats = value; 
                }
            }

            public Boolean ReloadPencils
            {
                get
                {
                    return _realoadPencils;
                }
                set
                {
                    _realoadPencils = value;
                }
            }

            #endregion
        }

        /// <summary>
        /// Each property returns a freshly built collection with new PencilSet and Pencil objects,
        /// and the by-path variable lookups run at the moment of reading. kWhTon is red and POn is
        /// green in every set that includes them. FreeO2PerTon is maroon in BurnersEnergy but red
        /// in CarbonEstimation.
        /// </summary>
        private static class HeatTrendsPencilSets
        {
            #region Properties

            public static PencilSetCollection BurnersEnergy
            {
                get
                {
                    // Six pairs; each pencil's label matches the last segment of its variable
                    // path, as in all four sets.
                    return new PencilSetCollection()
                        {
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("HeatStatus.kWhTon"), Pencil.CreateSymbolLineTrend("kWhTon", Color.Red)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("HeatStatus.POn"), Pencil.CreateSymbolLineTrend("POn", Color.Green)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("Burners.ConsTotGas"),  Pencil.CreateSymbolLineTrend("ConsTotGas", Color.Orange)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("Burners.ConsTotO2"),  Pencil.CreateSymbolLineTrend("ConsTotO2", Color.Violet)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("Burners.ConsTotCarbInj"),  Pencil.CreateSymbolLineTrend("ConsTotCarbInj", Color.Turquoise)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("CarbEstim.FreeO2PerTon"), Pencil.CreateSymbolLineTrend("FreeO2PerTon", Color.Maroon)),
                        };
                }
            }

            public static PencilSetCollection CarbonEstimation
            {
                get
                {
                    // Three pairs, all from the CarbEstim group.
                    return new PencilSetCollection()
                        {
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("CarbEstim.FreeO2PerTon"), Pencil.CreateSymbolLineTrend("FreeO2PerTon", Color.Red)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("CarbEstim.PPMEstim"), Pencil.CreateSymbolLineTrend("PPMEstim", Color.SteelBlue)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("CarbEstim.PPMSample"), Pencil.CreateSymbolLineTrend("PPMSample", Color.Chocolate))
                        };
                }
            }

            public static PencilSetCollection Preheating
            {
                get
                {
                    // Three pairs; kWhTon keeps the same red it has in BurnersEnergy and Slag.
                    return new PencilSetCollection()
                        {
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("Energy.GasPreheat"), Pencil.CreateSymbolLineTrend("GasPreheat", Color.Cyan)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("Energy.PreheatTime"), Pencil.CreateSymbolLineTrend("PreheatTime", Color.ForestGreen)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("HeatStatus.kWhTon"), Pencil.CreateSymbolLineTrend("kWhTon", Color.Red))
                        };
                }
            }

            public static PencilSetCollection Slag
            {
                get
                {
                    // Five pairs, mixing SlagAnalysis variables with kWhTon and POn in the same
                    // colours that BurnersEnergy uses for them.
                    return new PencilSetCollection()
                        {
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("SlagAnalysis.B3RatioActual"), Pencil.CreateSymbolLineTrend("B3RatioActual", Color.Gold)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("SlagAnalysis.FeO"), Pencil.CreateSymbolLineTrend("FeO", Color.Purple)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("HeatStatus.kWhTon"), Pencil.CreateSymbolLineTrend("kWhTon", Color.Red)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("SlagAnalysis.MgOSatDiff"), Pencil.CreateSymbolLineTrend("MgOSatDiff", Color.Lime)),
                            new PencilSet(ScreenManager.Instance.VarsManager.GetByPath("HeatStatus.POn"), Pencil.CreateSymbolLineTrend("POn", Color.Green))
                        };
                }
            }

            #endregion
        }

        #endregion
    }
}
