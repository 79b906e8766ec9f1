/*
 * Hosts the settings strip beside a profile chart and keeps it in step with that chart's memento.
 * SetChart attaches a ProfileChart; from then on every ChartMementoChanged event rebuilds the
 * controls through LoadMementoModel and UpdateUI. Button, combo and pencil events write their
 * changes into the shared ChartMemento, ask the chart's data source for any series not yet in
 * FilteredSeries, and then redraw with ProfileChart.UpdateChart. Data requests are asynchronous,
 * so pencils and curves are added only in the success callbacks. Failures are passed on through
 * ShowMessageDialogRequested.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SYNOLIO.Utilities;

using Kernel.Message;

using Burners.Data.Entities;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.LogPackage;
using Burners.UI.Compounds.ProfileAnalysis;
using Burners.UI.Dialogs;
using Burners.UI.Dialogs.AnalyssiProfile;
using Burners.UI.Model;
using Burners.UI.Properties;
using Burners.Widgets;

namespace Burners.UI.Compounds.Infrastructure
{
    public partial class ChartSettings : UserControl
    {
        #region Properties

        /// <summary>
        /// Returns null until SetChart has attached a ProfileChart. Most handlers below dereference
        /// it without checking, so they assume SetChart has already run.
        /// </summary>
        private Burners.Widgets.CustomZedGraph.CustomZedGraph Chart
        {
            get
            {
                if (ProfileChart == null) return null;
                return ProfileChart.Chart;
            }
        }

        public ProfileChart ProfileChart { get; private set; }

        /// <summary>
        /// This is the live memento owned by the ProfileChart, not a copy. Writes made through it
        /// by the handlers below change what the chart draws on its next UpdateChart.
        /// </summary>
        public IChartMemento ChartMemento
        {
            get
            {
                if (ProfileChart == null) return null;
                return ProfileChart.ChartMemento;
            }
        }

        public IVarsManager VarsManager
        {
            get
            {
                // With no data source, each call builds a new VarsManager, so anything added to it
                // through this getter is not kept.
                if (DataSource == null) return new VarsManager();
                //
                return DataSource.VarsManager;
            }
        }

        public IChartDataSource DataSource
        {
            get
            {
                if (ProfileChart == null) return null;
                return ProfileChart.DataSource;
            }
        }

        public bool IsTimestampSupported
        {
            get
            {
                if (DataSource == null) return false;
                return DataSource.IsTimestampSupported;
            }
        }

        /// <summary>
        /// Reads the bound chartType value of the combo. The constructor selects index 0, so a
        /// value exists once construction is done.
        /// </summary>
        public ChartType ChartType
        {
            get
            {
                return (ChartType)cmbChartType.SelectedValue;
            }
        }

        public string XAxisPath
        {
            get
            {
                // The button Tag holds the raw variable path, while the button Text holds only its
                // display form.
                if (btnXPath.Tag != null)
                    return btnXPath.Tag.ToString();
                return string.Empty;
            }
            set
            {
                // Null is stored as an empty string, so the getter and Equals checks elsewhere
                // always see a non-null path.
                string xPath = string.IsNullOrEmpty(value) ? string.Empty : value;
                // The text shows "..." for no path, the translated resource name when one exists,
                // and otherwise the raw path. For example, a path with no resource entry shows as
                // itself.
                btnXPath.Tag = xPath;
                //
                string path = Variables.ResourceManager.GetString(xPath);
                // Update button text
                btnXPath.Text = string.IsNullOrEmpty(xPath) ? "..."
                    : string.IsNullOrEmpty(path) ? xPath
                    : path;
            }
        }

        public string ZAxisPath
        {
            get
            {
                if (btnZPath.Tag != null)
                    return btnZPath.Tag.ToString();
                return string.Empty;
            }
            set
            {
                // Same scheme as XAxisPath: the Tag keeps the raw Z path and the Text shows "...",
                // the translated name or the raw path.
                string zPath = string.IsNullOrEmpty(value) ? string.Empty : value;
                btnZPath.Tag = zPath;
                //
                string path = Variables.ResourceManager.GetString(zPath);
                // Update button text
                btnZPath.Text = string.IsNullOrEmpty(zPath) ? "..."
                    : string.IsNullOrEmpty(path) ? zPath
                    : path;
            }
        }

        #endregion

        #region Public Methods

        public ChartSettings()
        {
            // ChartMemento is null until SetChart, so the two axis-button updates below leave the
            // designer defaults in place.
            InitializeComponent();
            //
            UpdateXAxisBtn();
            UpdateZAxisBtn();
            //
            cmbChartType.Items.Clear();
            List<ChartTypeItem> items = new List<ChartTypeItem>();
            // Histogram is left out of the combo, so the user can never select it here.
            // SelectedIndex 0 then picks the first remaining enum value.
            foreach (ChartType cType in Enum.GetValues(typeof (ChartType)))
            {
                if (cType == ChartType.Histogram)
                    continue;
                //
                items.Add(new ChartTypeItem
                                {
                                    text = GetChartTypeName(cType),
                                    chartType = cType
                                });
            }
            // DisplayMember and ValueMember name the ChartTypeItem fields text and chartType as
            // strings, so renaming those fields would silently break the binding.
            cmbChartType.DataSource = items;
            cmbChartType.DisplayMember = "text";
            cmbChartType.ValueMember = "chartType";
            cmbChartType.SelectedIndex = 0;
        }

        private string GetChartTypeName(ChartType chartType)
        {
            switch (chartType)
            {
                case ChartType.Distribution:
                    return Resources.Distribution;
                case ChartType.Histogram:
                    return Resources.Histogram;
                case ChartType.Scatter:
                    return Resources.Scatter;
                case ChartType.Trend:
                    return Resources.Trend;
                case ChartType.XYColor:
                    return Resources.XYColor;
                default:
                    // Any enum value not listed here falls back to the Trend label.
                    return Resources.Trend;
            }
        }

        public void SetChart(ProfileChart profileChart)
        {
            // Detaching from the previous chart first stops its memento changes from reloading
            // this control after the switch.
            if (ProfileChart != null)
                ProfileChart.ChartMementoChanged -= ProfileChart_ChartMementoChanged;
            //
            ProfileChart = profileChart;
            // The new chart must be non-null: both Chart and ProfileChart are dereferenced here
            // before UpdateUI runs.
            Chart.ZoomStackChanged += graph_ZoomStackChanged;
            ProfileChart.ChartMementoChanged += ProfileChart_ChartMementoChanged;
            //
            UpdateUI();
        }

        private void UpdateXAxisBtn()
        {
            if (ChartMemento != null)
            {
                // Copies the memento path into the X button, turning a null path into empty. The
                // setter then picks the button text.
                string xPath = string.IsNullOrEmpty(ChartMemento.XPath) ? string.Empty : ChartMemento.XPath;
                XAxisPath = xPath;
            }
        }

        private void UpdateZAxisBtn()
        {
            if (ChartMemento != null)
            {
                // Same as UpdateXAxisBtn, for the Z path and its button.
                string zPath = string.IsNullOrEmpty(ChartMemento.ZPath) ? string.Empty : ChartMemento.ZPath;
                ZAxisPath = zPath;
            }
        }

        // Atualiza os controles a partir do perfil
        private void UpdateUI()
        {
            // Rebuilds every control from ChartMemento. It is called from SetChart and from
            // LoadMementoModel.
            UpdateXAxisBtn();
            UpdateZAxisBtn();
            //
            cmbChartType.SelectedElabledItemChanged -= cmbChartType_SelectedElabledItemChanged;
            // The combo and checkbox handlers are detached while values are set from code.
            // Otherwise the programmatic selection would rewrite pencil preferences and trigger a
            // redraw, and setting Checked would re-apply the filter.
            ckbFiltering.CheckedChanged -= ckbFiltering_CheckedChanged;
            //
            cmbChartType.DisabledItems.Clear();
            // DisabledItems is cleared first, so Trend is only disabled again when the current
            // data source has no timestamps.
            cmbChartType.SelectedValue = ProfileChart.ChartMemento.ChartType;
            if (!IsTimestampSupported)
                if (!cmbChartType.DisabledItems.Contains(ChartType.Trend))
                    cmbChartType.DisabledItems.Add(ChartType.Trend);
            pnlZAxis.Visible = !string.IsNullOrEmpty(ProfileChart.ChartMemento.ZPath);
            //
            cmbChartType.SelectedElabledItemChanged += cmbChartType_SelectedElabledItemChanged;
            //
            {
                // Walks backwards because each pass removes a control from the collection. A
                // forward index would skip every other control.
                int index = pnlPencils.Controls.Count;
                while (--index >= 0)
                {
                    // Each old control has its handlers detached and is then disposed, so a
                    // discarded control cannot call back into this one.
                    PencilSetControl psetCtrl = (PencilSetControl)pnlPencils.Controls[index];
                    //
                    psetCtrl.PencilPreferencesChanged -= PencilSet_PencilPreferencesChanged;
                    psetCtrl.PencilCheckedChanged -= PencilSet_PencilCheckedChanged;
                    psetCtrl.PencilRemove -= PencilSet_PencilRemove;
                    psetCtrl.PencilSetRemove -= PencilSet_PencilSetRemove;
                    //
                    pnlPencils.Controls.Remove(psetCtrl);
                    psetCtrl.Dispose();
                }
            }
            //
            foreach (PencilSet pset in ChartMemento.PencilSets)
            {
                // Uses the variable configuration registered for the set id. When there is none,
                // it falls back to a fresh VarConfig keyed by that id.
                IVarConfigurable varConfig = null;
                if (VarsManager.Contains(pset.Id))
                    varConfig = VarsManager[pset.Id];
                //
                if (varConfig == null)
                    varConfig = new VarConfig(pset.Id);
                //
                PencilSetControl pSetControl = new PencilSetControl(VarsManager,
                    varConfig,
                    Variables.ResourceManager,
                    PencilSetShowFlags.ShowRemovePencilSet |
                    PencilSetShowFlags.ShowRemovePencil |
                    PencilSetShowFlags.ShowPencilCaption |
                    PencilSetShowFlags.ShowPreviewPanel,
                    pset.Pencils);
                //
                pSetControl.PencilSetRemove += PencilSet_PencilSetRemove;
                pSetControl.PencilRemove += PencilSet_PencilRemove;
                pSetControl.PencilCheckedChanged += PencilSet_PencilCheckedChanged;
                pSetControl.PencilPreferencesChanged += PencilSet_PencilPreferencesChanged;
                pnlPencils.Controls.Add(pSetControl);
            }
            // Zoom-out is only usable while the chart holds a zoom state. graph_ZoomStackChanged
            // keeps this in step afterwards.
            btnZoomOutAll.Enabled = Chart.Zoomed;
            //
            btnFilter.Text = ChartMemento.ConditionExpression != null ? ChartMemento.ConditionExpression.ToString() : "...";
            // With no condition expression the checkbox shows unchecked. Because its handler is
            // still detached here, this does not touch the data source.
            ckbFiltering.Checked = ChartMemento.ConditionExpression != null ? ChartMemento.ConditionExpression.Enabled : false;
            btnScale.Enabled = !(ChartType == ChartType.Histogram);
            // The final Z panel visibility follows the selected chart type: it is shown only for
            // XYColor.
            pnlZAxis.Visible = ChartType == ChartType.XYColor;
            // The X-axis label and button are hidden for Trend and shown for every other type.
            lblXAxis.Visible = btnXPath.Visible = !(ChartType == ChartType.Trend);
            ckbFiltering.CheckedChanged += ckbFiltering_CheckedChanged;
        }

        private void LoadMementoModel(IChartMemento chartMemento)
        {
            // Clears all curves and rebuilds the controls first. Then it collects every pencil
            // path whose series is not yet in FilteredSeries. For example, sets holding A and B
            // with A already loaded give a request for [B] only.
            ProfileChart.ClearCurves();
            UpdateUI();
            //
            List<string> lstPath = new List<string>();
            foreach (PencilSet pset in ChartMemento.PencilSets)
            {
                foreach (string path in pset.Paths)
                {
                    if (!DataSource.FilteredSeries.ContainsKey(path)) // se a série do path ainda não foi carregada, adiciona o path à lstPath
                        lstPath.Add(path);
                }
            }
            // cada chart precisa fazer ChartDataSource.RequestData(paths) e pintar
            if (DataSource != null &&        // se há paths a serem carregados
                lstPath.Count > 0)
            {
                Composite composite = new Composite();
                composite.Properties.Add(
                    "Paths",   // Recupera as variáveis necessitadas
                    lstPath.ToArray());
                // ResumeRefresh runs on success and on failure, undoing SuspendRefresh in
                // btnLoadPencilSet_Click.
                DataSource.RequestDataAsync(composite, (sender, e) =>
                {
                    // Pencils and axis settings are applied only after the missing series arrive,
                    // so the curves have data to draw.
                    LoadPencilSets(chartMemento.PencilSets);
                    ProfileChart.UpdateChart();
                    ProfileChart.ResumeRefresh();
                },
                               (sender, e) =>
                               {
                                   ProfileChart.ResumeRefresh();
                                   PerformShowMessageDialog(e.Error.Message);
                               });
            }
            else
            {
                // Nothing to load, so pencils are applied straight away and refresh is resumed on
                // this path too.
                LoadPencilSets(chartMemento.PencilSets);
                ProfileChart.UpdateChart();
                ProfileChart.ResumeRefresh();
            }
        }
        #endregion

        #region Private Methods

        // Adição de Pencils Ordinários
        private void AddPencil( //Adiciona os pencils que ainda não existem em um novo PencilSetControl
            string id,
            params Pencil[] pencils)
        {
            //salva só os pencils q n existem
            Dictionary<string, Pencil> currentPencils = new Dictionary<string, Pencil>();
            //
            foreach (Pencil pencil in pencils)
                currentPencils.Add(pencil.Path, pencil);

            //
            foreach (Control ctrl in pnlPencils.Controls)
            {
                // Removes from the candidate list every path already shown in any pencil set
                // control. For example, candidates A, B, C with B already on screen leave A and C.
                PencilSetControl pSetCtrl = ctrl as PencilSetControl;
                if (pSetCtrl != null)
                {
                    foreach (Pencil tmp in pSetCtrl.PencilSet.Pencils)
                    {
                        if (currentPencils.ContainsKey(tmp.Path))
                            currentPencils.Remove(tmp.Path);
                    }
                }
            }

            // se tiver pencil faltando
            if (currentPencils.Count > 0)
            {
                // Only the remaining pencils go into a new control, which starts empty and is then
                // filled one pencil at a time. If nothing remains, no control is added and no
                // redraw happens.
                Pencil[] lstPencil = new Pencil[currentPencils.Count];
                currentPencils.Values.CopyTo(lstPencil, 0);

                // Uses the variable configuration registered under the id, or a fresh VarConfig
                // for that id when none is registered.
                IVarConfigurable varConfig = null;
                if (VarsManager.Contains(id))
                    varConfig = VarsManager[id];
                if (varConfig == null)
                    varConfig = new VarConfig(id);
                //
                PencilSetControl pSetControl = new PencilSetControl(VarsManager,  // Cria-se o visual do eixo do Pencil
                    varConfig,
                    Variables.ResourceManager,
                    PencilSetShowFlags.ShowRemovePencilSet |
                    PencilSetShowFlags.ShowRemovePencil |
                    PencilSetShowFlags.ShowPencilCaption |
                    PencilSetShowFlags.ShowPreviewPanel,
                    new Pencil[0]);
                //
                foreach (Pencil pencil in currentPencils.Values)
                    pSetControl.AddPencil(pencil);
                //
                pSetControl.PencilSetRemove += PencilSet_PencilSetRemove;
                pSetControl.PencilRemove += PencilSet_PencilRemove;
                pSetControl.PencilCheckedChanged += PencilSet_PencilCheckedChanged;
                pSetControl.PencilPreferencesChanged += PencilSet_PencilPreferencesChanged;
                pnlPencils.Controls.Add(pSetControl);

                // Carrega os eixos 
                if (ChartMemento.ChartType != ChartType.Distribution)
                    ProfileChart.ShowAxis(pSetControl.PencilSet);

                // A Distribution chart gets no axis from ShowAxis for the new set. All other chart
                // types show one.
                ProfileChart.UpdateChart();
            }
        }
        //
        // Adição pencils de Regra de Negócio
        private void AddPencil(
            Dictionary<string, List<string>> variables)   // Recebe a lista de variáveis {id = lista de variáveis}
        {
            // Wrapped in a delegate so the same work can run either at once or in the data-request
            // callback, once the series exist.
            MethodInvoker AddPencilFunc = () =>
            {
                Dictionary<string, List<string>> groupByPaths = new Dictionary<string, List<string>>();
                foreach (KeyValuePair<string, List<string>> pair in variables)  // Pra cada grupo de Pencils 
                {
                    // When grouping on a single chart, each path is expanded with the distinct
                    // keys of the group-by series into encoded grouped paths. The group-by series
                    // must already be in FilteredSeries, because the indexer is read directly.
                    if (ChartMemento.IsGroupBy &&   // se há agrupamento e não é multichart
                        !ChartMemento.IsMultiChart)
                    {
                        ISerie groupBySerie = DataSource.FilteredSeries[ChartMemento.GroupByPath]; // pega a série original 
                        var dic = groupBySerie.GroupBy();
                        string[] groupByKeys = ChartMementoModel.EncodeGroupedPaths(pair.Value, dic.Keys, ChartMemento.GroupByPath); // codifica a variável de agrupamento 
                        groupByPaths.Add(pair.Key, new List<string>(groupByKeys));    // armazena-as em um dicionário de Pencils Agrupados
                    }
                    else
                        groupByPaths.Add(pair.Key, new List<string>(pair.Value));   // Caso contrário, armazena os paths sem agrupamento
                }
                foreach (KeyValuePair<string, List<string>> pair in groupByPaths)   // Para cada grupo de paths
                {
                    // ProfileChart.AddPencil registers the series in the memento first. The visual
                    // AddPencil then reads the pencils back from ChartMemento.PencilSets under the
                    // same key.
                    ProfileChart.AddPencil(pair.Key, pair.Value.ToArray());         // Adiciona as séries ao gráfico
                    AddPencil(pair.Key, ProfileChart.ChartMemento.PencilSets[pair.Key].Pencils);    // Adiciona o visual dos pencils
                }
            };

            // With no data source, nothing is added at all.
            if (DataSource != null) // Se o datasource não for nullo
            {
                List<string> lstPath = new List<string>();  // Cria uma Lista de Paths
                //
                foreach (List<string> lst in variables.Values)
                {
                    foreach (string p in lst)
                    {
                        // Collects only paths whose series has not been loaded yet, so series
                        // already in FilteredSeries are not requested again.
                        if (!DataSource.FilteredSeries.ContainsKey(p))  // Se o path não foi carregado anteriormente, insere na lista
                            lstPath.Add(p);
                    }
                }
                //
                if (lstPath.Count > 0)          // Se a lista de Paths tem alguma coisa que ainda não foi carregada do Log
                {
                    Composite composite = new Composite();
                    composite.Properties.Add("Paths", lstPath.ToArray());
                    // RiseDataUpdate is false while grouping.
                    composite.Properties.Add("RiseDataUpdate", !ChartMemento.IsGroupBy);
                    DataSource.RequestDataAsync(composite, (sender, e) =>
                    {
                        AddPencilFunc();
                    },
                                                (sender, e) =>
                                                {
                                                    PerformShowMessageDialog(e.Error.Message);
                                                });
                }
                else
                {
                    AddPencilFunc();
                }
            }
        }

        // Remove todos os pencils do gráfico
        private void ClearPencils(bool userTriggered = true)
        {
            int index = pnlPencils.Controls.Count;
            while (--index >= 0)
            {
                RemovePencilSet((PencilSetControl)pnlPencils.Controls[index], //pnlPencils Controls contém os conjuntos de PENCILS e PENCILSET
                    userTriggered);
            }
        }


        // Remove um pencil específico por path
        private void RemovePencil(PencilSetControl psetCtrl, string path, bool userTriggered = true)
        {
            // Hides the curve and takes the path off the control first. The memento set is looked
            // up by the control's set id, and only when some set holds the path.
            ProfileChart.HideCurve(psetCtrl.PencilSet, path);
            psetCtrl.RemovePath(path);
            if (ChartMemento.PencilSets.ContainsPath(path))
                ChartMemento.PencilSets[psetCtrl.PencilSet.Id].Remove(path);
            //
            ProfileChart.RemoveHistogramPencil(path);
            //
            if (psetCtrl.Paths == null || psetCtrl.Paths.Length <= 0)
                RemovePencilSet(psetCtrl, userTriggered);
        }

        // Remove um pencil set específico; oculta também os eixos  
        private void RemovePencilSet(PencilSetControl psetCtrl, bool userTriggered = true)
        {
            // containsXPath turns true when the set id, or any of its paths, equals the memento X
            // path.
            string pSetId = psetCtrl.PencilSet.Id;
            bool containsXPath = ChartMemento.XPath.Equals(pSetId);
            //
            if (ChartMemento.PencilSets != null && ChartMemento.PencilSets.Contains(pSetId))
            {
                // Paths are copied out before the set is removed from the memento, so their
                // histogram pencils can still be cleared afterwards.
                string[] paths = ChartMemento.PencilSets[pSetId].Paths;
                ChartMemento.PencilSets.Remove(pSetId);
                //
                foreach (string p in paths)
                {
                    ProfileChart.RemoveHistogramPencil(p);
                    //
                    if (!containsXPath)
                        containsXPath = ChartMemento.XPath.Equals(p);
                }
            }
            //
            if (!userTriggered
                ||
                (ChartMemento.ChartType != ChartType.Distribution ||
                 (ChartMemento.ChartType == ChartType.Distribution && !containsXPath)))
                ProfileChart.HideAxis(psetCtrl.PencilSet);

            //
            pnlPencils.Controls.Remove(psetCtrl);
            // The control is detached from the panel and disposed, so it must not be used after
            // this call.
            psetCtrl.Dispose();
        }

        private void CancelPencilItemChecked(object sender, PencilItem item)
        {
            MessagePopup.Show("XY Color chart", Messages.NotAvailableOperation);
            //
            PencilSetControl pSetCtrlObj = sender as PencilSetControl;
            pSetCtrlObj.PencilCheckedChanged -= PencilSet_PencilCheckedChanged;
            item.Checked = !item.Checked;
            pSetCtrlObj.PencilCheckedChanged += PencilSet_PencilCheckedChanged;
        }

        // Remove todos os pencil sets do gráfico
        private void ClearPencilSets(bool userTriggered = true)
        {
            // Works on a copied array because RemovePencilSet removes controls from pnlPencils
            // while the loop runs.
            PencilSetControl[] pSetControls = new PencilSetControl[pnlPencils.Controls.Count];
            pnlPencils.Controls.CopyTo(pSetControls, 0);
            //
            foreach (PencilSetControl psetCtrl in pSetControls)
                RemovePencilSet(psetCtrl, userTriggered);
        }

        // Carrega os pencil sets e as configurações de eixo
        private void LoadPencilSets(PencilSetCollection psetCollection)
        {
            foreach (PencilSet pset in psetCollection)
            {
                // Adds the visual pencils for each set before applying that set's axis
                // configuration to the chart.
                AddPencil(pset.Id, pset.Pencils);
                Chart.SetAxisConfiguration(pset);
            }
        }

        private Composite CreateMementoModel()
        {
            // Serialises the current chart memento into a Composite, which is passed to the save
            // dialog.
            Composite model = ProfileChart.ChartMemento.GetModel();
            return model;
        }

        public void PencilSet_PencilSetRemove(object sender, EventArgs e)
        {
            // Ignores senders that are not a PencilSetControl.
            PencilSetControl pSetCtrl = sender as PencilSetControl;
            if (pSetCtrl != null)
                RemovePencilSet(pSetCtrl);
        }

        // Adiciona novos pencils
        private void btnAddPencil_Click(object sender, EventArgs e)
        {
            // Lets the user pick several variable paths.
            VariableSelectorResult result =
                Burners.UI.Dialogs.NewVariableSelector.Select(VarsManager.Paths, Burners.UI.Properties.Variables.ResourceManager);
            if (result.DialogResult == DialogResult.OK)
            {
                List<string> lstPath = new List<string>();
                Dictionary<IVarConfigurable, List<string>> varsByVarConfigDic = new Dictionary<IVarConfigurable, List<string>>();
                //
                foreach (string path in result.Paths)
                {
                    //Add the new pencils
                    IVarConfigurable varConfig = VarsManager.GetByPath(path);
                    // A path with no configuration is registered with VarsManager under its own
                    // path and then read back, so every path ends up with a configuration.
                    if (varConfig == null)
                    {
                        VarsManager.Add(path);
                        VarsManager.AddPath(path, path);
                        varConfig = VarsManager[path];
                    }
                    // Groups the selected paths by configuration. For example, P1 and P2 under one
                    // configuration plus an unknown P3 give two groups, each keyed by its
                    // configuration Id in varsDic.
                    if (!varsByVarConfigDic.ContainsKey(varConfig))
                        varsByVarConfigDic.Add(varConfig, new List<string>());
                    varsByVarConfigDic[varConfig].Add(path);
                    //
                    if (!DataSource.FilteredSeries.ContainsKey(path))
                        lstPath.Add(path);
                }
                //
                Dictionary<string, List<string>> varsDic = new Dictionary<string, List<string>>();
                foreach (KeyValuePair<IVarConfigurable, List<string>> item in varsByVarConfigDic)
                    varsDic.Add(item.Key.Id, new List<string>(item.Value.ToArray()));
                //
                AddPencil(varsDic);
            }
        }

        private void btnClearPencils_Click(object sender, EventArgs e)
        {
            // This removal counts as user-triggered, so RemovePencilSet keeps the axis of a
            // Distribution chart's X set.
            ClearPencilSets();
        }

        private void PencilSet_PencilRemove(object sender, PencilSetItemEventArgs e)
        {
            // A removal event without an item is ignored.
            if (e.Item != null)
                RemovePencil(e.PencilSetControl, e.Item.Path);
        }

        private void PencilSet_PencilPreferencesChanged(object sender, PencilSetItemEventArgs e)
        {
            // The edited pencil comes from the memento's set, so preference changes persist in
            // ChartMemento.
            PencilSet pSetCopie = ProfileChart.ChartMemento.PencilSets[e.PencilSetControl.PencilSet.Id];
            //
            if (e.Item.Checked)
            {
                // Preferences are applied only to checked pencils.
                if (ChartType == ChartType.Histogram)
                {
                    pSetCopie[e.Item.Path].SetPreferences(e.Item.Pencil);
                    //
                    Chart.SetCurvePreferences(e.Item.Path, pSetCopie[e.Item.Path]);
                    //
                    ProfileChart.SetHistogramPencilPreferences(e.Item.Path, pSetCopie[e.Item.Path]);
                }
                else if (ChartType == ChartType.Distribution)
                {
                    // For Distribution, the preferences also go to the curve stored under the
                    // discretized name of the path.
                    pSetCopie[e.Item.Path].SetPreferences(e.Item.Pencil);
                    //
                    string outPath = Burners.UI.Compounds.ProfileAnalysis.Util.EncodeDiscretizedName(e.Item.Path);
                    // XYColor leaves the method here, so its plain curve keeps its preferences.
                    // All other types then apply them under the plain path name.
                    Chart.SetCurvePreferences(outPath, pSetCopie[e.Item.Path]);
                }
                //
                if (ChartType == ChartType.XYColor)
                    return;
                //
                pSetCopie[e.Item.Path].SetPreferences(e.Item.Pencil);
                //
                Chart.SetCurvePreferences(e.Item.Path, pSetCopie[e.Item.Path]);
            }
        }

        private void PencilSet_PencilCheckedChanged(object sender, PencilSetItemEventArgs e)
        {
            //
            // Sobe as configurações para a memento
            PencilSet pSetCopie = ProfileChart.ChartMemento.PencilSets[e.PencilSetControl.PencilSet.Id];
            // Stores the checked state in the memento before redrawing, so UpdateChart draws or
            // hides the curve from the memento.
            pSetCopie[e.Item.Path].Checked = e.Item.Checked;
            ProfileChart.UpdateChart();
        }

        // Save de pencils para padrão
        private void btnSavePencilSet_Click(object sender, EventArgs e)
        {
            // Saves the current memento model for this data source's SourceName. The dialog is
            // disposed when it closes.
            Composite memento = CreateMementoModel();
            using (SavePencilSets savePencilSets = new SavePencilSets(VarsManager, UIClient.Instance.PackageDefinition.VariablesName, memento, this.DataSource.SourceName, SavePencilSetsOptions.None))
            {
                savePencilSets.ShowDialog();
            }
        }

        // Load de pencils para padrão
        private void btnLoadPencilSet_Click(object sender, EventArgs e)
        {
            using (LoadPencilSets loadPencilSets = new LoadPencilSets(this.DataSource.SourceName))
            {
                DialogResult result = loadPencilSets.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Refresh stays suspended from here until LoadMementoModel resumes it in one
                    // of its completion paths.
                    ProfileChart.SuspendRefresh();
                    //
                    Composite composite = loadPencilSets.Memento;
                    // The loaded Composite is wrapped in a new ChartMementoModel and handed to the
                    // chart.
                    ProfileChart.SetChartMemento(new ChartMementoModel(composite));
                }
            }
        }

        private void btnXPath_Click(object sender, EventArgs e)
        {
            // The final false argument is passed only by the axis selectors. The first selected
            // path is used, or empty when none is returned.
            VariableSelectorResult result =
                Burners.UI.Dialogs.NewVariableSelector.Select(VarsManager.Paths, Burners.UI.Properties.Variables.ResourceManager, false);
            if (result.DialogResult == DialogResult.OK)
            {
                string path = result.Paths != null && result.Paths.Length > 0 ? result.Paths[0] : string.Empty;
                // Choosing the same path again changes nothing.
                if (!XAxisPath.Equals(path))
                {
                    // The previous X path is recorded on the chart before the button, memento,
                    // chart axis, title and axis settings all switch to the new path.
                    ProfileChart.LastXAxisPath = XAxisPath;
                    XAxisPath = path;
                    ChartMemento.XPath = XAxisPath;
                    Chart.XAxisPath = XAxisPath;
                    Chart.XAxisTitle = Burners.UI.Compounds.ProfileAnalysis.Util.Translate(Variables.ResourceManager, Chart.XAxisPath);
                    ChartMemento.XAxisSettings = new PencilSet(XAxisPath, VarsManager.GetByPath(XAxisPath));
                    //
                    //  Se houver agrupamento
                    if (ChartMemento.IsGroupBy)
                    {
                        // Grouped pencils encode the X path, so every set is cleared (not
                        // user-triggered, so axes are hidden) and rebuilt around the new X path.
                        ClearPencilSets(false);
                        Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                        dic.Add(ChartMemento.XAxisSettings.Id, new List<string>(new string[] { ChartMemento.XPath } ));
                        AddPencil(dic);
                    }
                    else if (!DataSource.FilteredSeries.ContainsKey(XAxisPath))
                    {
                        // Without grouping, only the new X series is requested when missing, and
                        // the chart is redrawn once it arrives.
                        Composite composite = new Composite();
                        composite.Properties.Add("Paths", new string[] { XAxisPath });
                        DataSource.RequestDataAsync(composite, (sender1, e1) =>
                        {
                            ProfileChart.UpdateChart();
                        },
                                                    (sender1, e1) =>
                                                    {
                                                        PerformShowMessageDialog(e1.Error.Message);
                                                    });
                    }
                    else
                    {
                        ProfileChart.UpdateChart();
                    }
                }
            }
        }

        private void btnZPath_Click(object sender, EventArgs e)
        {
            // Mirrors btnXPath_Click for the Z axis. There is no group-by rebuild here.
            VariableSelectorResult result =
                Burners.UI.Dialogs.NewVariableSelector.Select(VarsManager.Paths, Burners.UI.Properties.Variables.ResourceManager, false);
            if (result.DialogResult == DialogResult.OK)
            {
                string path = result.Paths != null && result.Paths.Length > 0 ? result.Paths[0] : string.Empty;
                if (!ZAxisPath.Equals(path))
                {
                    // Records the previous Z path, then switches the button, memento, chart axis,
                    // title and Z axis settings to the new path.
                    ProfileChart.LastZAxisPath = ZAxisPath;
                    ZAxisPath = path;
                    ChartMemento.ZPath = ZAxisPath;
                    Chart.ZAxisPath = ZAxisPath;
                    Chart.ZAxisTitle = Burners.UI.Compounds.ProfileAnalysis.Util.Translate(Variables.ResourceManager, Chart.ZAxisPath);
                    ChartMemento.ZAxisSettings = new PencilSet(ZAxisPath, VarsManager.GetByPath(ZAxisPath));
                    //
                    if (!DataSource.FilteredSeries.ContainsKey(ZAxisPath))
                    {
                        Composite composite = new Composite();
                        composite.Properties.Add("Paths", new string[] { ZAxisPath });
                        DataSource.RequestDataAsync(composite, (sender1, e1) =>
                        {
                            ProfileChart.UpdateChart();
                        },
                                                    (sender1, e1) =>
                                                    {
                                                        PerformShowMessageDialog(e1.Error.Message);
                                                    });
                    }
                    else
                        ProfileChart.UpdateChart();
                }
            }
        }

        private void graph_ZoomStackChanged(object sender, EventArgs e)
        {
            // XYColor charts are recalculated after each zoom change. Other types only refresh the
            // zoom-out button.
            btnZoomOutAll.Enabled = Chart.Zoomed;
            // Atualiza o gráfico XYColor após o zoom
            if (ChartType == ChartType.XYColor)
                ProfileChart.UpdateXYColor();
        }

        private void btnZoomOutAll_Click(object sender, EventArgs e)
        {
            // The resulting zoom stack change raises graph_ZoomStackChanged, which disables the
            // button again.
            Chart.UnzoomAll();
        }

        private void cmbChartType_SelectedElabledItemChanged(object sender, EventArgs e)
        {
            // A multi-chart memento only accepts Distribution. Any other new choice shows a
            // message and puts the combo back on the memento's type, with this handler detached so
            // the reset does not re-enter it.
            if (ChartType != ChartMemento.ChartType && ChartType != ChartType.Distribution && ChartMemento.IsMultiChart)
            {
                cmbChartType.SelectedElabledItemChanged -= cmbChartType_SelectedElabledItemChanged;
                PerformShowMessageDialog(Messages.TurnOffMultiChart);
                cmbChartType.SelectedValue = ChartMemento.ChartType;
                cmbChartType.SelectedElabledItemChanged += cmbChartType_SelectedElabledItemChanged;
                return;
            }

            // Reworks each pencil for the new type. Scatter keeps symbols and hides lines, Trend
            // keeps lines and hides symbols, and every other type shows both. Visible symbols take
            // their border color from the line.
            foreach (PencilSetControl pSetCtrl in pnlPencils.Controls)
            {
                PencilSet pSetCopie = ChartMemento.PencilSets[pSetCtrl.PencilSet.Id];
                //
                foreach (string path in pSetCtrl.Paths)
                {
                    Pencil pencil = pSetCopie[path];
                    //
                    pencil.Line.IsVisible = !(ChartType == ChartType.Scatter);
                    pencil.Symbol.IsVisible = !(ChartType == ChartType.Trend);
                    if (pencil.Symbol.IsVisible)
                        pencil.Symbol.Border.Color = pencil.Line.Color;
                    //
                    Chart.SetCurvePreferences(pencil.Path, pencil);
                }
            }
            // The memento type is updated only after the pencils, then the axis controls and scale
            // button follow the new type.
            ChartMemento.ChartType = ChartType;
            lblXAxis.Visible = btnXPath.Visible = !(ChartType == ChartType.Trend);
            pnlZAxis.Visible = ChartType == ChartType.XYColor;
            btnScale.Enabled = !(ChartType == ChartType.Histogram);
            ProfileChart.UpdateChart();
        }

        private void btnScale_Click(object sender, EventArgs e)
        {
            List<IVarConfigurable> varConfigs = new List<IVarConfigurable>();
            // These flags mean that an X or Z pencil set still has to be added. They turn false
            // once some pencil set holds the axis path.
            bool xPathAdded = true;
            bool zPathAdded = true;
            //
            foreach (PencilSet pSet in ChartMemento.PencilSets)
            {
                // The scale dialog edits PencilSet copies built from the memento sets. The changes
                // reach the memento only through SetAxisSettings when the dialog returns OK.
                varConfigs.Add(new PencilSet(pSet.Id, pSet));
                //
                if (xPathAdded)
                    if (Array.FindIndex(pSet.Paths, x =>
                    {
                        // A path matches either as written or after decoding a grouped path. For
                        // example, a grouped path that decodes to the X path counts as the X
                        // pencil.
                        string path = ChartMementoModel.DecodeGroupedPath(x);
                        return x.Equals(ChartMemento.XPath) || x.Equals(path);
                    }) >= 0)
                        xPathAdded = false;
                if (zPathAdded)
                    if (Array.FindIndex(pSet.Paths, z =>
                    {
                        string path = ChartMementoModel.DecodeGroupedPath(z);
                        return z.Equals(ChartMemento.ZPath) || z.Equals(path);
                    }) >= 0)
                        zPathAdded = false;
                //
            }
            //
            if (xPathAdded && !string.IsNullOrEmpty(ChartMemento.XPath))
            {
                // When no pencil set carries the X path, a one-pencil set built from the X axis
                // settings is added, so the X axis can be scaled too.
                PencilSet xPencilSet = new PencilSet(ChartMemento.XPath, ChartMemento.XAxisSettings);
                xPencilSet.Add(new Pencil(ChartMemento.XPath));
                varConfigs.Add(xPencilSet);
            }
            // Escalas
            if (zPathAdded && !string.IsNullOrEmpty(ChartMemento.ZPath))
            {
                // Same for Z: it is added only when a Z path is set and no pencil set holds it.
                PencilSet zPencilSet = new PencilSet(ChartMemento.ZPath, ChartMemento.ZAxisSettings);
                zPencilSet.Add(new Pencil(ChartMemento.ZPath));
                varConfigs.Add(zPencilSet);
            }
            // Abre a caixa de diálogo
            DialogResult result = ScaleSelector.SelectConfig(varConfigs.ToArray());
            if (result == DialogResult.OK)
            {
                ChartMemento.SetAxisSettings(varConfigs);
                ProfileChart.UpdateChart();
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Holding Shift while clicking sets the export flag passed to the export helpers.
            bool export = ModifierKeys == Keys.Shift;
            Dictionary<string, double[]> outArrays = new Dictionary<string, double[]>();
            // Keys are copied to an array, then every loaded filtered series is exported by its
            // key, not only the ones drawn.
            string[] keys = new string[DataSource.FilteredSeries.Keys.Count];
            DataSource.FilteredSeries.Keys.CopyTo(keys, 0);
            //
            foreach (string key in keys)
            {
                outArrays.Add(key, DataSource.FilteredSeries[key].Items);

            }
            // 
            if (IsTimestampSupported)
                Util.ExportTrends(outArrays, export);
            else
                Util.ExportValues(outArrays, export);
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // The condition dialog may use every pencil path plus the X and Z paths, when those
            // are set.
            List<string> paths = new List<string>();
            foreach (PencilSet pSet in ChartMemento.PencilSets)
                paths.AddRange(pSet.Paths);
            //
            if (!string.IsNullOrEmpty(ChartMemento.XPath))
                paths.Add(ChartMemento.XPath);
            if (!string.IsNullOrEmpty(ChartMemento.ZPath))
                paths.Add(ChartMemento.ZPath);
            //
            using (ConditionDialog dlg = new ConditionDialog(ChartMemento.ConditionExpression, DataSource.VarsManager, Variables.ResourceManager, paths.ToArray()))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The new expression takes its enabled state from the checkbox before the data
                    // source applies it.
                    dlg.ConditionExpression.Enabled = ckbFiltering.Checked;
                    DataSource.SetConditionExpression(dlg.ConditionExpression,
                                                      (s, e2) =>
                                                      {
                                                          // On success, the memento and button take the
                                                          // expression the data source now holds.
                                                          ChartMemento.ConditionExpression = DataSource.ConditionExpression;
                                                          btnFilter.Text = DataSource.ConditionExpression.ToString();
                                                      },
                                                      (s, e2) =>
                                                      {
                                                          // On failure, the memento keeps the data source's
                                                          // expression, or a new ConditionExpression when it
                                                          // has none. The button text is then empty.
                                                          ChartMemento.ConditionExpression = DataSource.ConditionExpression != null ? DataSource.ConditionExpression : new ConditionExpression();
                                                          btnFilter.Text = DataSource.ConditionExpression != null ? DataSource.ConditionExpression.ToString() : string.Empty;
                                                      });
                }
            }
        }

        private void ckbFiltering_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when an expression exists and its enabled state differs from the checkbox.
            // It then re-applies the expression so the data source filters again.
            if (DataSource.ConditionExpression != null && DataSource.ConditionExpression.Enabled != ckbFiltering.Checked)
            {
                DataSource.ConditionExpression.Enabled = ckbFiltering.Checked;
                DataSource.SetConditionExpression(DataSource.ConditionExpression);
                btnFilter.Text = DataSource.ConditionExpression.ToString();
            }
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            // Guarda os valores anteriores
            string oldRegPath = ChartMemento.RegressionPath;
            // The old regression, group-by, bin and multi-chart values are taken before the dialog
            // opens. The dialog receives ChartMemento itself, and the checks below compare these
            // snapshots with whatever it changed.
            FitType oldRegType = ChartMemento.RegressionType;
            Color oldRegColor = ChartMemento.RegressionColor;
            //
            string groupBy = string.IsNullOrEmpty(ChartMemento.GroupByPath) ? string.Empty : ChartMemento.GroupByPath;
            int bins = ChartMemento.NumberOfBins;
            bool multiChart = ChartMemento.IsMultiChart;
            //
            List<string> paths = new List<string>();
            foreach (PencilSet pSet in ChartMemento.PencilSets)
                paths.AddRange(pSet.Paths);
            // List.Remove takes out only the first occurrence of the X path (and of the Z path for
            // XYColor), so those axes are left out of the paths offered to the dialog.
            paths.Remove(ChartMemento.XPath);
            if (ChartMemento.ChartType == ChartType.XYColor &&
                !string.IsNullOrEmpty(ChartMemento.ZPath))
                paths.Remove(ChartMemento.ZPath);
            // Mostra a dialog de preferências
            using (ProfileChartOptionsDialog dlg = new ProfileChartOptionsDialog(ChartMemento, paths.ToArray(), DataSource.VarsManager))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (ChartMemento.ChartType == ChartType.Scatter ||
                        ChartMemento.ChartType == ChartType.XYColor)
                    {
                        // Only Scatter and XYColor carry a regression. Any change of path, fit
                        // type or color hides the old line and shows the new one, if a regression
                        // path is still set.
                        if (!oldRegPath.Equals(ChartMemento.RegressionPath) ||
                            oldRegType != ChartMemento.RegressionType ||
                            oldRegColor != ChartMemento.RegressionColor)
                        {
                            ProfileChart.HideRegression(oldRegPath);
                            if (!string.IsNullOrEmpty(ChartMemento.RegressionPath))
                                ProfileChart.ShowRegression(ChartMemento.RegressionPath, ChartMemento.RegressionType, ChartMemento.RegressionColor);
                        }
                    }
                    // Rebuilds when grouping was switched on or off, or when multi-chart changed.
                    // For example, going from no group-by to group-by on "G" lands here, while
                    // changing "G" to "H" falls through to the bin/group-by comparison below and
                    // only redraws.
                    if ((
                            (!string.IsNullOrEmpty(ChartMemento.GroupByPath) && string.IsNullOrEmpty(groupBy)) ||
                            (string.IsNullOrEmpty(ChartMemento.GroupByPath) && !string.IsNullOrEmpty(groupBy)) ||
                            multiChart != ChartMemento.IsMultiChart
                            )
                       )   // Verifica se mudou o grupo de paths armazenado em groupBy (se setou o GroupBy, resetou o groupBy para "" ou vice-versa) ou o multichart
                    {
                        // Clears every set without user triggering, so all axes are hidden.
                        ClearPencilSets(false);
                        if (ChartMemento.IsGroupBy)     // Verifica se está agrupando
                        {
                            //cria o pencilset de eixo x
                            MethodInvoker funcAddPencil = () =>
                            {
                                Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
                                // Grouping is rebuilt from the X path alone, in the set keyed by
                                // the X axis settings id.
                                dic.Add(ChartMemento.XAxisSettings.Id, new List<string>(new string[] { ChartMemento.XPath }));
                                AddPencil(dic);
                            };
                            //
                            List<string> paths2 = new List<string>();
                            // The X series and the group-by series are requested when missing. A
                            // LocalTimestamp X path is requested as StartTime instead.
                            if (!DataSource.FilteredSeries.ContainsKey(ChartMemento.XPath))
                                paths2.Add(ChartMemento.XPath == "LocalTimestamp" ? "StartTime" : ChartMemento.XPath);
                            //
                            if (!DataSource.FilteredSeries.ContainsKey(ChartMemento.GroupByPath))
                                paths2.Add(ChartMemento.GroupByPath);
                            //
                            if (paths2.Count > 0)       // Se tem alguma coisa para carregar do Log
                            {
                                Composite composite = new Composite();
                                composite.Properties.Add("Paths", paths2.ToArray());
                                DataSource.RequestDataAsync(composite, (s, e1) =>
                                {
                                    // A Distribution multi-chart gets no grouped X pencil after
                                    // loading. Every other case adds it, then redraws.
                                    if (ChartMemento.ChartType != ChartType.Distribution || !ChartMemento.IsMultiChart)
                                        funcAddPencil();
                                    //
                                    ProfileChart.UpdateChart();
                                },
                                                            (s, e1) =>
                                                            {
                                                                PerformShowMessageDialog(e1.Error.Message);
                                                            });
                            }
                            else
                                ProfileChart.UpdateChart();
                        }
                    }
                    else if (
                            ChartMemento.NumberOfBins != bins ||
                            !groupBy.Equals(ChartMemento.GroupByPath ?? string.Empty))
                    {
                        ProfileChart.UpdateChart();
                    }
                }
            }
        }

        private void PerformShowMessageDialog(string message, Exception ex = null)  // Dispara o pedido de mensagem
        {
            // With no subscribers, the message and exception are dropped silently.
            if (ShowMessageDialogRequested != null) // Se há assinantes
                ShowMessageDialogRequested(message, ex);

        }

        private void ProfileChart_ChartMementoChanged(object sender, EventArgs e)
        {
            // Runs whenever the attached chart replaces its memento, and rebuilds pencils and
            // controls from the new one.
            LoadMementoModel(ProfileChart.ChartMemento);    // Carrega o chartMemento do ProfileChart
        }

        /// Raised when a message dialog box is requested.
        public event MessageDialog ShowMessageDialogRequested;
        #endregion
    }
}
