using System;
using System.Media;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.Model;
using Burners.UI.Compounds;
using Burners.UI.Dialogs;
using Burners.UI.Model;
using Burners.UI.Properties;
using Burners.Widgets;
using Kernel.Message;
using SYNOLIO.CommonUtilities;


namespace Burners.UI.Screens
{
  /// <summary>
  /// The performance of one heat: status, energy, additions, consumptions and costs, the heat
  /// trends below, the heat chart and the printed heat sheet. It follows the current heat (the
  /// displays read the live model) until another heat is chosen; a past heat is loaded into the
  /// "HeatSheet" model and the displays are bound to its sections.
  /// </summary>
  public partial class Performance : BaseScreen, IView, IViewState
  {
    /// <summary>
    /// The sections of the heat sheet that have a live model of the same name.
    /// </summary>
    private static readonly string[] HeatSheetSections = { "HeatStatus", "Burners", "Additions", "Scraps", "CarbEstim",
                                                           "Energy", "SlagAnalysis", "SystemStatus", "OperationCosts" };

    private System.ComponentModel.IContainer components = null;

    private bool _active;
    private DateTime _activeStamp = DateTime.Now;

    /// <summary>
    /// The past heat shown; null while the screen follows the current heat.
    /// </summary>
    private HeatSheetHeader _heatHeader;

    public Performance()
    {
      InitializeComponent();
      UpdateUOMTags(this);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region IView Members

    public void BindData()
    {
      ModelManager.Instance.Subscribe(this);
      ModelManager.Instance.Subscribe(components);
    }

    public bool Active
    {
      get { return _active; }
      set
      {
        _active = value;
        Visible = value;

        if (_active)
        {
          _activeStamp = DateTime.Now;
        }
      }
    }

    public TimeSpan IdleTime
    {
      get { return DateTime.Now.Subtract(_activeStamp); }
    }

    public void Unload()
    {
      ModelManager.Instance.Unsubscribe(this);
      ModelManager.Instance.Unsubscribe(components);
    }

    #endregion

    #region IViewState Members

    /// <summary>
    /// The screen keeps the state of its heat trends only.
    /// </summary>
    public void SetMemento(Composite memento)
    {
      if (memento.ContainsKey(HeatsTrends.HeatsTrendsSourceName))
      {
        heatsTrends.SetMemento((Composite)memento[HeatsTrends.HeatsTrendsSourceName]);
      }
    }

    public Composite CreateMemento()
    {
      Composite memento = new Composite(Name);
      memento.Add(HeatsTrends.HeatsTrendsSourceName, heatsTrends.CreateMemento());
      return memento;
    }

    public Composite DefaultState
    {
      get
      {
        Composite memento = new Composite(Name);
        memento.Add(HeatsTrends.HeatsTrendsSourceName, heatsTrends.DefaultState);
        return memento;
      }
    }

    #endregion

    #region Heat selection

    /// <summary>
    /// Binds the displays back to the live model and shows the current heat.
    /// </summary>
    private void FollowCurrentHeat()
    {
      if (_heatHeader != null)
      {
        foreach (string section in HeatSheetSections)
        {
          Util.ChangePathTo(pnlHeatPerformance, section + ".", "HeatSheet." + section + ".");
        }
        _heatHeader = null;
      }

      btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, CurrentHeatNumber);
      btnNextHeat.Enabled = false;
    }

    /// <summary>
    /// Loads a heat sheet read from the web server into the "HeatSheet" model and binds the
    /// displays to it. No heat sheet (no such heat) only beeps.
    /// </summary>
    private void ShowHeat(Composite heatSheet)
    {
      if (heatSheet == null)
      {
        SystemSounds.Asterisk.Play();
        return;
      }

      HeatSheetHeader header = new HeatSheet(heatSheet).HeatSheetHeader;
      if (header.HeatNumber == CurrentHeatNumber)
      {
        FollowCurrentHeat();
        return;
      }

      ModelManager.Instance.ReplaceModel("HeatSheet", heatSheet);
      if (_heatHeader == null)
      {
        foreach (string section in HeatSheetSections)
        {
          Util.ChangePathTo(pnlHeatPerformance, "HeatSheet." + section + ".", section + ".");
        }
      }
      _heatHeader = header;
      ModelManager.Instance.ForceNotifyChilds("HeatSheet.");

      btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, header.HeatNumber);
      btnNextHeat.Enabled = true;
    }

    /// <summary>
    /// The current heat's number and start (UTC), as the data holders bound to CurrentHeat hold
    /// them (0 and MinValue until the model gives them).
    /// </summary>
    private long CurrentHeatNumber
    {
      get { return Convert.ToInt64(dhHeatNumber.Value); }
    }

    private DateTime CurrentHeatUtcStart
    {
      get { return (dhHeatStartTime.Value is DateTime) ? (DateTime)dhHeatStartTime.Value : DateTime.MinValue; }
    }

    /// <summary>
    /// The start of the heat shown, in UTC.
    /// </summary>
    private DateTime ShownHeatUtcStart
    {
      get { return (_heatHeader != null) ? _heatHeader.UtcStartTime : CurrentHeatUtcStart; }
    }

    private bool CheckWebServer()
    {
      if (!WebClient.Instance.Connected)
      {
        MessagePopup.Show(pnlHeatPerformance.Title, Messages.WebServerNotAvailable);
        return false;
      }
      return true;
    }

    private void ShowPreviousHeat()
    {
      if (CheckWebServer())
      {
        ShowHeat(WebClient.Instance.GetPreviousHeat(ShownHeatUtcStart));
      }
    }

    /// <summary>
    /// After the last stored heat comes the current one.
    /// </summary>
    private void ShowNextHeat()
    {
      if (_heatHeader == null)
      {
        SystemSounds.Asterisk.Play();
      }
      else if (CheckWebServer())
      {
        Composite heatSheet = WebClient.Instance.GetNextHeat(_heatHeader.UtcStartTime);
        if (heatSheet != null)
        {
          ShowHeat(heatSheet);
        }
        else
        {
          FollowCurrentHeat();
        }
      }
    }

    private void ShowHeat(long heatNumber)
    {
      if (heatNumber == CurrentHeatNumber)
      {
        FollowCurrentHeat();
      }
      else if (CheckWebServer())
      {
        ShowHeat(WebClient.Instance.GetHeatSheet(heatNumber));
      }
    }

    #endregion

    #region Events

    private void Performance_Load(object sender, EventArgs e)
    {
      FollowCurrentHeat();
    }

    private void Performance_RoutedKeyDown(object sender, KeyEventArgs e)
    {
      // Keys.Next is Page Down (previous heat) and Keys.Prior is Page Up (next heat), as on the
      // other screens with heat navigation.
      if (e.KeyCode == Keys.Next)
      {
        ShowPreviousHeat();
      }
      else if (e.KeyCode == Keys.Prior)
      {
        ShowNextHeat();
      }
    }

    private void btnPrevHeat_Click(object sender, EventArgs e)
    {
      ShowPreviousHeat();
    }

    private void btnNextHeat_Click(object sender, EventArgs e)
    {
      ShowNextHeat();
    }

    private void btnHeatNumber_Click(object sender, EventArgs e)
    {
      long shown = (_heatHeader != null) ? _heatHeader.HeatNumber : CurrentHeatNumber;
      KeypadResult result = Keypad.CaptureLong(0, 1000000000, shown, Resources.HeatNumber);

      if (result.DialogResult == DialogResult.OK)
      {
        ShowHeat(result.LongValue);
      }
    }

    private void btnTimeLine_Click(object sender, EventArgs e)
    {
      HeatsBrowser.HeatsBrowserResult result = HeatsBrowser.Browse(Util.ToLocalTime(ShownHeatUtcStart));

      if (result.DialogResult == DialogResult.OK && result.SelectedHeat != null)
      {
        ShowHeat(result.SelectedHeat.HeatNumber);
      }
    }

    /// <summary>
    /// The chart of the heat shown: the live series of the current heat, or the log of a past
    /// heat read from the web server.
    /// </summary>
    private void btnHeatChart_Click(object sender, EventArgs e)
    {
      HeatSheetHeader header = _heatHeader ?? new HeatSheetHeader(CurrentHeatNumber, CurrentHeatUtcStart);
      SerieCollection series = (_heatHeader == null) ? ModelManager.CurrentHeatSeries : new SerieCollection();
      if (_heatHeader != null)
        series.LoadMapSeries(UIClient.Instance.PackageDefinition, "Timestamp");

      using (HeatChart chart = new HeatChart(ScreenManager.Instance.VarsManager, header, series, new PencilSetCollection()))
      {
        if (_heatHeader != null)
        {
          chart.RequestHeatLogs(header.HeatNumber);
        }
        chart.ShowDialog(this);
      }
    }

    private void heatsTrends_HeatSelected(object sender, SelectedHeatEventArg e)
    {
      ShowHeat(e.HeatNumber);
    }

    private void dhHeatNumber_ValueChanged(object sender, EventArgs e)
    {
      if (_heatHeader == null)
      {
        btnHeatNumber.Text = Misc.GetFormatedHeatId(UserSettings.Default.HeatNumberPrefix, (int)UserSettings.Default.HeatNumberMinDigits, CurrentHeatNumber);
      }
    }

    /// <summary>
    /// A new heat (start time or sequence number changed) ends the heat that was current, so the
    /// next-heat button may lead somewhere again.
    /// </summary>
    private void dhHeatStartTime_ValueChanged(object sender, EventArgs e)
    {
      btnNextHeat.Enabled = (_heatHeader != null);
    }

    private void dhModuleSlagAnalysis_ValueChanged(object sender, EventArgs e)
    {
      // Convert.ToBoolean returns false for null, so a missing setting hides the panel.
      pnlAdditions.Visible = Convert.ToBoolean(dhModuleSlagAnalysis.Value);
    }

    private void dhModuleEnergyBalance_ValueChanged(object sender, EventArgs e)
    {
      pnlEnergy.Visible = Convert.ToBoolean(dhModuleEnergyBalance.Value);
    }

    private void dhModuleCarbonEstimation_ValueChanged(object sender, EventArgs e)
    {
      pnlCarbEstim.Visible = Convert.ToBoolean(dhModuleCarbonEstimation.Value);
    }

    private void dplyEnergy_ValueChanged(object sender, EventArgs e)
    {
      dplyEnergyIn.Value = dplyElectricalkWhPerTon.DoubleValue + dplyChemicalkWhPerTon.DoubleValue + dplyUnaccoutableIn.DoubleValue;
    }

    /// <summary>
    /// The units of a consumption changed: the values per heat weight are worked out again in
    /// the new units.
    /// </summary>
    private void UpdateConsumptionUnits()
    {
      dplyConsumption_ValueChanged(this, EventArgs.Empty);
    }

    #endregion
  }
}
