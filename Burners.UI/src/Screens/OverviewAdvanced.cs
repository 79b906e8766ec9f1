/*
 * Builds the slag-analysis variant of the Overview screen and connects it to the shared
 * ModelManager. The constructor sets up the controls, fixes the screen size and ties a DataHolder
 * for the current heat number to the text of customButton3. BindData subscribes each top-level
 * control and that holder with ModelManager.Instance, and Unload unsubscribes the screen and the
 * holder. The Active setter shows or hides the screen and stamps the activation time that IdleTime
 * measures from. ScreenPopup, for one, sets Active to true and then calls BindData, and sets it to
 * false when its window closes.
 */
using System;
using System.Windows.Forms;

using Burners.DataClient;
using Burners.Widgets.Data;

namespace Burners.UI.Screens
{
    /// <summary>
    /// The Overview screen with the slag analysis panels, built instead of Overview when the
    /// SlagAnalysis module is on. Its layout is in OverviewAdvanced.Designer.cs.
    /// </summary>
    public partial class OverviewAdvanced : BaseScreen, IView
    {
        /// <summary>
        /// Backing value of Active; it changes only through the Active setter, which also keeps
        /// Visible equal to it.
        /// </summary>
        private bool _active;
        /// <summary>
        /// Starts at construction time, so IdleTime read before the first activation counts from
        /// when the screen was created; only activation moves it, and deactivating leaves it alone.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;
        /// <summary>
        /// The holder is not a control, so it is not in Controls and is never reached by the loop
        /// in BindData. BindData and Unload each name it on their own line, and both lines must
        /// stay paired.
        /// </summary>
        private DataHolder _dhHeatNumber;

        /// <summary>
        /// InitializeComponent has to come first: the size, UpdateUOMTags and the heat-number
        /// handler all work on the fields it sets up.
        /// </summary>
        public OverviewAdvanced()
        {
            InitializeComponent();
            // The layout sets no size of its own; this one holds its panels (the widest ends at
            // x 1268, the lowest at y 940).
            Size = new System.Drawing.Size(1272, 944);
            // Given the whole screen once its controls exist and its size is fixed.
            UpdateUOMTags(this);

            // The heat box shows the current heat number, formatted as Overview shows its own.
            _dhHeatNumber = new DataHolder { DataSourcePath = "ExpressionVariables.HeatNumber" };
            // The handler does not read the holder's own value. It asks
            // ModelManager.Instance.CurrentHeatNumber and formats that with the prefix and minimum
            // digits from UserSettings, the minimum cast to int. The holder's change only triggers
            // the refresh. The handler is never detached, so it lives as long as the holder does.
            _dhHeatNumber.ValueChanged += (sender, e) => customButton3.Text = SYNOLIO.CommonUtilities.Misc.GetFormatedHeatId(
                UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, ModelManager.Instance.CurrentHeatNumber);
        }

        /// <summary>
        /// Subscribes only the direct children in Controls. Controls nested in group boxes or
        /// panels are reached here only through their parent, as far as ModelManager.Subscribe
        /// follows a control's children. The heat-number holder is subscribed last.
        /// </summary>
        public void BindData()
        {
            foreach (Control c in Controls)
            {
                ModelManager.Instance.Subscribe(c);
            }
            ModelManager.Instance.Subscribe(_dhHeatNumber);
        }

        /// <summary>
        /// Setting the same value again still reassigns Visible and, for true, restarts the idle
        /// clock.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                // Visibility follows the flag, so an inactive screen stays hidden in whatever
                // window or body holds it.
                Visible = value;

                if (_active)
                {
                    // Example: set true, then read IdleTime 45 seconds later and it gives 45
                    // seconds, whether or not Active was set back to false in between.
                    _activeStamp = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Time since the last activation, or since construction if there was none, measured with
        /// local DateTime.Now, so a change of the system clock shifts it.
        /// </summary>
        public TimeSpan IdleTime
        {
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        /// <summary>
        /// Passes the screen itself rather than its children one by one, then the holder. Any new
        /// subscription added to BindData needs a matching line here.
        /// </summary>
        public void Unload()
        {
            ModelManager.Instance.Unsubscribe(this);
            ModelManager.Instance.Unsubscribe(_dhHeatNumber);
        }

        #region Designer fields

        /// <summary>
        /// These controls are set up by InitializeComponent; of them, the code in this file uses
        /// only customButton3 by name.
        /// </summary>
        private Burners.Widgets.CustomGroupBox pnlHeatStatus;
        private Burners.Widgets.CustomLabel lblWhTonUnits;
        private Burners.Widgets.Data.NumericDisplay dplykWhTon;
        private Burners.Widgets.CustomLabel lblKWhTon;
        private Burners.Widgets.Data.NumericDisplay dplyCharge;
        private Burners.Widgets.CustomLabel lblCharge;
        private Burners.Widgets.Data.NumericDisplay dplyAvgSF;
        private Burners.Widgets.CustomLabel lblAvgSF;
        private Burners.Widgets.Data.NumericDisplay numericDisplay1;
        private Burners.Widgets.CustomLabel lblI2H;
        private Burners.Widgets.CustomLabel lblMWhUnits;
        private Burners.Widgets.Data.NumericDisplay dplyMWh;
        private Burners.Widgets.CustomLabel lblMWh;
        private Burners.Widgets.CustomLabel lblPowerOffUnits;
        private Burners.Widgets.Data.NumericDisplay dplyPowerOff;
        private Burners.Widgets.CustomLabel lblPowerOff;
        private Burners.Widgets.CustomLabel lblPowerOnUnits;
        private Burners.Widgets.Data.NumericDisplay dplyPowerOn;
        private Burners.Widgets.CustomLabel lblPowerOn;
        private Burners.Widgets.CustomGroupBox pnlCarbEstim;
        private Burners.Widgets.CustomLabel customLabel7;
        private Burners.Widgets.CustomLabel customLabel6;
        private Burners.Widgets.Data.NumericDisplay dplyCarbEstim;
        private Burners.Widgets.Data.NumericDisplay dplyPPMEstim;
        private Burners.Widgets.Data.NumericDisplay dplyTempEstim;
        private Burners.Widgets.CustomLabel lblCarbSampleUnits;
        private Burners.Widgets.Data.NumericDisplay dplyCarbSample;
        private Burners.Widgets.CustomLabel lblCarbSample;
        private Burners.Widgets.CustomLabel lblPPMSampleUnits;
        private Burners.Widgets.Data.NumericDisplay dplyPPMSample;
        private Burners.Widgets.CustomLabel lblPPMSample;
        private Burners.Widgets.CustomLabel lblTempSampleUnits;
        private Burners.Widgets.Data.NumericDisplay dplyTempSample;
        private Burners.Widgets.CustomLabel lblTempSample;
        /// <summary>
        /// Chart control from the ZedGraph library; being a Control, it is reached by BindData only
        /// if it is a direct child of the screen or through its parent.
        /// </summary>
        private ZedGraph.ZedGraphControl trendsBurners;
        private Burners.Widgets.CustomGroupBox customGroupBox1;
        private Burners.Widgets.CustomGroupBox pnlMgOSat;
        private System.Windows.Forms.Panel pnlMgoSatMain;
        private System.Windows.Forms.Panel pnlGraphSlagAnalysis;
        /// <summary>
        /// Chart compound from Burners.UI.Compounds; like the other fields it gets data only
        /// through the Controls tree walked in BindData.
        /// </summary>
        private Burners.UI.Compounds.SlagAnalysisChart graphSlagAnalysis;
        private System.Windows.Forms.Panel pnlMgoSatTop;
        private System.Windows.Forms.Panel pnlMgoSatSample;
        private Burners.Widgets.CustomRadioButton rdbMgoSatSample;
        private Burners.Widgets.CustomLabel lblPct2;
        private Burners.Widgets.CustomLabel lblMgoSatSample;
        private Burners.Widgets.Data.NumericDisplay dplySampleAl2O3;
        private Burners.Widgets.Data.NumericDisplay dplySampleCaO;
        private Burners.Widgets.Data.NumericDisplay dplySampleFeO;
        private Burners.Widgets.Data.NumericDisplay dplySampleCr2O3;
        private Burners.Widgets.Data.NumericDisplay dplySampleV2O5;
        private Burners.Widgets.Data.NumericDisplay dplySampleMgO;
        private Burners.Widgets.Data.NumericDisplay dplySampleTiO2;
        private Burners.Widgets.Data.NumericDisplay dplySampleMnO;
        private Burners.Widgets.Data.NumericDisplay dplySampleSiO2;
        private Burners.Widgets.Data.NumericDisplay dplySampleP2O5;
        private Burners.Widgets.Data.NumericDisplay dplySampleS;
        private System.Windows.Forms.Panel pnlMgoSatEstimated;
        private Burners.Widgets.CustomRadioButton rdbMgoSatEstimated;
        private Burners.Widgets.CustomLabel lblPct;
        private Burners.Widgets.CustomLabel lblMgoSatEstimated;
        private Burners.Widgets.Data.NumericDisplay dplyAl2O3;
        private Burners.Widgets.Data.NumericDisplay dplyCaO;
        private Burners.Widgets.Data.NumericDisplay dplyCr2O3;
        private Burners.Widgets.Data.NumericDisplay dplyMgO;
        private Burners.Widgets.Data.NumericDisplay dplyMnO;
        private Burners.Widgets.Data.NumericDisplay dplyP2O5;
        private Burners.Widgets.Data.NumericDisplay dplyS;
        private Burners.Widgets.Data.NumericDisplay dplySiO2;
        private Burners.Widgets.Data.NumericDisplay dplyTiO2;
        private Burners.Widgets.Data.NumericDisplay dplyFeO;
        private Burners.Widgets.Data.NumericDisplay dplyV2O5;
        private System.Windows.Forms.Panel pnlMgoSatTitles;
        private Burners.Widgets.CustomLabel lblAl2O3;
        private Burners.Widgets.CustomLabel lblV2O5;
        private Burners.Widgets.CustomLabel lblTiO2;
        private Burners.Widgets.CustomLabel lblFeO;
        private Burners.Widgets.CustomLabel lblCaO;
        private Burners.Widgets.CustomLabel lblSiO2;
        private Burners.Widgets.CustomLabel lblCr2O3;
        private Burners.Widgets.CustomLabel lblS;
        private Burners.Widgets.CustomLabel lblMgO;
        private Burners.Widgets.CustomLabel lblP2O5;
        private Burners.Widgets.CustomLabel lblMnO;
        private Burners.Widgets.CustomGroupBox customGroupBox2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Burners.Widgets.CustomLabel customLabel2;
        private Burners.Widgets.CustomCheckBox customCheckBox1;
        private System.Windows.Forms.Panel panel5;
        private Burners.Widgets.BevelControl bevelControl1;
        private System.Windows.Forms.Panel panel6;
        private Burners.Widgets.BevelControl bevelControl2;
        private Burners.Widgets.CustomCheckBox customCheckBox2;
        private System.Windows.Forms.Panel panel7;
        private Burners.Widgets.BevelControl bevelControl3;
        private Burners.Widgets.CustomCheckBox customCheckBox3;
        private System.Windows.Forms.Panel panel8;
        private Burners.Widgets.BevelControl bevelControl4;
        private Burners.Widgets.CustomCheckBox customCheckBox4;
        private System.Windows.Forms.Panel panel9;
        private Burners.Widgets.BevelControl bevelControl5;
        private Burners.Widgets.CustomCheckBox customCheckBox5;
        private System.Windows.Forms.Panel panel10;
        private Burners.Widgets.BevelControl bevelControl6;
        private Burners.Widgets.CustomCheckBox customCheckBox6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel11;
        private Burners.Widgets.BevelControl bevelControl7;
        private Burners.Widgets.CustomCheckBox customCheckBox7;
        private System.Windows.Forms.Panel panel12;
        private Burners.Widgets.BevelControl bevelControl8;
        private Burners.Widgets.CustomCheckBox customCheckBox8;
        private System.Windows.Forms.Panel panel13;
        private Burners.Widgets.BevelControl bevelControl9;
        private Burners.Widgets.CustomCheckBox customCheckBox9;
        private System.Windows.Forms.Panel panel14;
        private Burners.Widgets.BevelControl bevelControl10;
        private Burners.Widgets.CustomCheckBox customCheckBox10;
        private Burners.Widgets.CustomLabel customLabel3;
        private Burners.Widgets.BevelControl bevelControl11;
        private System.Windows.Forms.Panel panel15;
        private Burners.Widgets.CustomCheckBox customCheckBox11;
        private System.Windows.Forms.Panel panel16;
        private Burners.Widgets.BevelControl bevelControl12;
        private Burners.Widgets.CustomCheckBox customCheckBox12;
        private System.Windows.Forms.Panel panel17;
        private Burners.Widgets.CustomButton customButton1;
        private Burners.Widgets.CustomButton customButton2;
        private System.Windows.Forms.Panel panel18;
        private Burners.Widgets.BevelControl bevelControl13;
        private Burners.Widgets.CustomCheckBox customCheckBox13;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Panel panel19;
        private Burners.Widgets.BevelControl bevelControl14;
        private Burners.Widgets.CustomCheckBox customCheckBox14;
        private System.Windows.Forms.Panel panel20;
        private Burners.Widgets.BevelControl bevelControl15;
        private Burners.Widgets.CustomCheckBox customCheckBox15;
        private System.Windows.Forms.Panel panel21;
        private Burners.Widgets.BevelControl bevelControl16;
        private Burners.Widgets.CustomCheckBox customCheckBox16;
        private System.Windows.Forms.Panel panel22;
        private Burners.Widgets.BevelControl bevelControl17;
        private Burners.Widgets.CustomCheckBox customCheckBox17;
        private System.Windows.Forms.Panel panel23;
        private Burners.Widgets.BevelControl bevelControl18;
        private Burners.Widgets.CustomCheckBox customCheckBox18;
        /// <summary>
        /// Shows the formatted current heat number. The constructor's handler overwrites its Text
        /// on each heat-number change, so any text given in the layout lasts only until the first
        /// change.
        /// </summary>
        private Burners.Widgets.CustomButton customButton3;
        private Burners.Widgets.ArrowButton arrowButton1;
        private Burners.Widgets.ArrowButton arrowButton2;
        private Burners.Widgets.CustomLabel customLabel4;
        private System.Windows.Forms.Panel panel24;
        private Burners.Widgets.CustomLabel customLabel5;
        private Burners.Widgets.ArrowButton arrowButton3;
        private Burners.Widgets.ArrowButton arrowButton4;
        private Burners.Widgets.CustomLabel customLabel8;
        private Burners.Widgets.CustomLabel customLabel1;
        private Burners.Widgets.CustomLabel customLabel9;
        private Burners.Widgets.CustomLabel customLabel10;
        private Burners.Widgets.CustomLabel customLabel11;
        private Burners.Widgets.CustomLabel customLabel12;
        private Burners.Widgets.CustomLabel customLabel13;
        private Burners.Widgets.CustomLabel customLabel14;
        private Burners.Widgets.CustomLabel customLabel15;
        private Burners.Widgets.CustomLabel customLabel16;
        private Burners.Widgets.CustomLabel customLabel17;
        private Burners.Widgets.Data.NumericDisplay numericDisplay2;
        private Burners.Widgets.Data.NumericDisplay numericDisplay3;
        private Burners.Widgets.Data.NumericDisplay numericDisplay4;
        private Burners.Widgets.Data.NumericDisplay numericDisplay5;
        private Burners.Widgets.Data.NumericDisplay numericDisplay6;
        private Burners.Widgets.Data.NumericDisplay numericDisplay7;
        private Burners.Widgets.Data.NumericDisplay numericDisplay8;
        private Burners.Widgets.Data.NumericDisplay numericDisplay9;
        private Burners.Widgets.Data.NumericDisplay numericDisplay10;
        private Burners.Widgets.Data.NumericDisplay numericDisplay11;
        private Burners.Widgets.Data.NumericDisplay numericDisplay12;
        private Burners.Widgets.Data.NumericDisplay numericDisplay13;
        private Burners.Widgets.Data.NumericDisplay numericDisplay14;
        private Burners.Widgets.Data.NumericDisplay numericDisplay15;
        private Burners.Widgets.Data.NumericDisplay numericDisplay16;
        private Burners.Widgets.Data.NumericDisplay numericDisplay17;
        private System.Windows.Forms.Panel pnlTimeLine;
        /// <summary>
        /// Heats browser compound from Burners.UI.Compounds; no code in this file reads it or the
        /// navigation buttons declared around it.
        /// </summary>
        private Burners.UI.Compounds.TimeLineHeatsBrowser timeLine;
        private System.Windows.Forms.Panel pnlNavRight;
        private Burners.Widgets.ArrowButton btnNavRight;
        private System.Windows.Forms.Panel pnlCalendar;
        private Burners.Widgets.CustomLabel lblDate;
        private Burners.Widgets.CustomButton btnDateRange;
        private Burners.Widgets.CustomButton btnCurrentHeat;
        private System.Windows.Forms.Panel pnlNavLeft;
        private Burners.Widgets.ArrowButton btnNavLeft;

        #endregion
    }
}
