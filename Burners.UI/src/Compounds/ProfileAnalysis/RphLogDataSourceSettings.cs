/*
 * Lets the user pick report files for an RPH chart data source, browse them one at a time, and set
 * a filter condition and variable scales on that data source. The data source owns the file list,
 * the current index and the condition expression. This control mirrors that state in its widgets
 * and refreshes them from the data source's DataUpdated and MessageEvent events. Selecting a list
 * item is the single path that loads a browsable file, and the Prev and Next buttons and file
 * opening all route through it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.LogPackage;
using Burners.UI.Dialogs;
using Burners.UI.Dialogs.AnalyssiProfile;
using Burners.UI.Model;
using Burners.Widgets;
using Kernel.Message;

namespace Burners.UI.Compounds.ProfileAnalysis
{
    public partial class RphLogDataSourceSettings : UserControl, IChartDataSourceControl
    {
        #region Properties
        /// <summary>
        /// Exposes the RPH source through the generic chart interface, so hosts need not know the
        /// concrete type.
        /// </summary>
        public IChartDataSource DataSource { get { return this.RphDataSource; } }
        public RphChartDataSource RphDataSource { get; private set; }
        public Control Control { get { return this; } }
        #endregion
        #region Constructors
        public RphLogDataSourceSettings()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor sets RphDataSource; the parameterless one leaves it null, and
        /// every handler below would then fail.
        /// </summary>
        public RphLogDataSourceSettings(RphChartDataSource ds): this()
        {
            this.RphDataSource = ds;
            // The filter button text and checkbox are synced only when an expression already
            // exists; otherwise they keep their designer defaults.
            if (this.RphDataSource.ConditionExpression != null)
            {
                this.btnFilter.Text = this.RphDataSource.ConditionExpression.ToString();
                this.ckbFiltering.Checked = this.RphDataSource.ConditionExpression.Enabled;
            }
            UpdateFilesList();
            this.RphDataSource.DataUpdated += new EventHandler(RphDataSource_DataUpdated);
            this.RphDataSource.MessageEvent += new MessageEventHandler(RphDataSource_MessageEvent);
        }

        private void RphDataSource_MessageEvent(object sender, MessageEventArg e)
        {
            // Errors show in Firebrick and every other message type in black.
            this.txtMessage.Text = e.Message;
            this.txtMessage.ForeColor = e.Type == MessageType.Error ? Color.Firebrick : Color.Black;
        }

        private void RphDataSource_DataUpdated(object sender, EventArgs e)
        {
            UpdateFilesList();
        }
        #endregion
        #region Methods
        #region Internal
        /// <summary>
        /// Refills the list from GetFiles, so list positions match GetFiles indices; the selection
        /// and navigation handlers rely on that.
        /// </summary>
        private void UpdateFilesList()
        {
            this.lstFiles.Items.Clear();
            this.lstFiles.Items.AddRange(this.RphDataSource.GetFiles());
        }
        #endregion
        #endregion
        #region Event Handlers
        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofdlg = new OpenFileDialog())
            {
                ofdlg.Multiselect = true;
                ofdlg.Filter = "Report per Heat (*.rph)|*.rph|Report per Day (*.rpd)|*.rpd|Report per Month (*.rpm)|*.rpm";
                if (ofdlg.ShowDialog() == DialogResult.OK)
                {
                    // The first selected file's extension is the reference. For example, picking
                    // a.rph and b.rpd shows the warning and returns before SetFiles, so the
                    // earlier file set stays loaded.
                    string selectedExtension = System.IO.Path.GetExtension(ofdlg.FileName);
                    foreach (string fn in ofdlg.FileNames)
                    {
                        if (!selectedExtension.Equals(System.IO.Path.GetExtension(fn)))
                        {
                            MessagePopup.Show("External Data Source", "All selected files must have the same extension.", MessagePopupIcon.Warning, SystemSounds.Exclamation);
                            return;
                        }
                    }
                    // Only per-heat reports are browsed file by file; the check lower-cases the
                    // extension first.
                    this.RphDataSource.Browsable = selectedExtension.ToLower().Equals(".rph");
                    this.RphDataSource.SetFiles(ofdlg.FileNames);
                    this.UpdateFilesList();
                    this.btnPrev.Visible = this.RphDataSource.Browsable;
                    this.btnNext.Visible = this.RphDataSource.Browsable;
                    this.lblInfo.Text = this.lstFiles.Items.Count + " files selected";
                    // Selecting the first item raises SelectedIndexChanged, which loads the first
                    // file when the data source is browsable; day and month reports load at once.
                    this.lstFiles.SelectedIndex = 0;
                    if (!this.RphDataSource.Browsable)
                        this.RphDataSource.RequestDataAsync(null, null);
                }
            }
        }

        private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.txtMessage.Text = string.Empty;
            // Runs only for browsable sources with a real selection; clearing the list gives index
            // -1 and is ignored.
            if (this.RphDataSource.Browsable && this.lstFiles.SelectedIndex >= 0)
            {
                this.lblInfo.Text = this.RphDataSource.GetFiles()[this.lstFiles.SelectedIndex];
                Composite info = new Composite();
                info.Properties.Add("SelectedIndex", this.lstFiles.SelectedIndex);
                // The request carries the chosen index in a Composite. Once data arrives, the
                // arrows are reshown from CurrentIdx: with 3 files, index 0 hides Prev and index 2
                // hides Next.
                this.RphDataSource.RequestDataAsync(info, (sender2, e2) =>
                    {
                        this.btnPrev.Visible = this.RphDataSource.CurrentIdx > 0;
                        this.btnNext.Visible = this.RphDataSource.CurrentIdx < this.lstFiles.Items.Count - 1;
                    });
            }
        }

        /// <summary>
        /// Wired to Click rather than CheckedChanged. It acts only when an expression exists and
        /// its Enabled flag differs, so matching states cause no reapply.
        /// </summary>
        private void ckbFiltering_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RphDataSource.ConditionExpression != null && this.RphDataSource.ConditionExpression.Enabled != ckbFiltering.Checked)
            {
                this.RphDataSource.ConditionExpression.Enabled = this.ckbFiltering.Checked;                
                // The same expression object is passed back after mutation so the data source
                // reapplies it.
                this.RphDataSource.SetConditionExpression(this.RphDataSource.ConditionExpression);
                this.btnFilter.Text = this.DataSource.ConditionExpression.ToString();
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            using (ConditionDialog dlg = new ConditionDialog(this.RphDataSource.ConditionExpression, this.RphDataSource.VarsManager, Properties.Variables.ResourceManager))
            {
                dlg.IsSigmaFilterVisible = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The checkbox, not the dialog, decides whether the new condition is enabled.
                    dlg.ConditionExpression.Enabled = this.ckbFiltering.Checked;
                    RphDataSource.SetConditionExpression(dlg.ConditionExpression, (s,e2)=> {
                        this.btnFilter.Text = this.RphDataSource.ConditionExpression.ToString();
                    },(s,e2)=>{
                        // The second callback checks for a null expression and falls back to empty
                        // button text.
                        this.btnFilter.Text = this.RphDataSource.ConditionExpression != null? this.RphDataSource.ConditionExpression.ToString(): string.Empty;
                    });
                }
            }
        }

        private void btnSacles_Click(object sender, EventArgs e)
        {
            // The array is sized from Items.Count but filled from Variables; starting vi at -1
            // with pre-increment puts the first variable in slot 0.
            IVarConfigurable[] pencilPro = new IVarConfigurable[this.DataSource.VarsManager.Items.Count];
            int vi = -1;
            foreach (IVarConfigurable var in this.DataSource.VarsManager.Variables)
                pencilPro[++vi] = new PencilSet(var.Id, var);
            using (MultiScaleSelector dlg = new MultiScaleSelector(pencilPro))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    this.DataSource.SetVarsConfiguration(dlg.Variables);
                }
            }
        }
        #endregion

        /// <summary>
        /// Moving the selection raises SelectedIndexChanged, which loads the file and updates the
        /// arrows.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (this.RphDataSource.CurrentIdx > 0)
                this.lstFiles.SelectedIndex = this.RphDataSource.CurrentIdx - 1;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.RphDataSource.CurrentIdx < this.lstFiles.Items.Count - 1)
                this.lstFiles.SelectedIndex = this.RphDataSource.CurrentIdx + 1;
        }

        private void btnShowData_Click(object sender, EventArgs e)
        {
            // Shown modeless, so the settings stay usable while the data is viewed.
            ChartDataSourceViewerDialog dlg = new ChartDataSourceViewerDialog(this.DataSource);
            dlg.Show();
        }
    }
}
