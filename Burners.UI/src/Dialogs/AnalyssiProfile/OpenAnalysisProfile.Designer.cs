using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Burners.UI.Compounds.ProfileAnalysis;
using Burners.DataClient;
using Burners.UI.Properties;
using Burners.Widgets;

using Kernel.Message;
using CommonUtilities;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    public partial class OpenAnalysisProfile : Form
    {
        public Composite AnalysisProfileModel { get; private set; }
        public string ProfileLocation { get; private set; }
        private bool _reloadPending;

        public OpenAnalysisProfile()
        {
            InitializeComponent();

            this.ProfileLocation = "WebServer";

            RequestProfiles();
        }
        
        #region Private methods

        private void RequestProfiles()
        {
            this.worker.RunWorkerAsync();
            btnReload.Enabled = false;
        }

        private void ClearControls()
        {
            foreach (Control control in pnlProfiles.Controls)
            {
                AnalysisProfileItem item = control as AnalysisProfileItem;
                item.ItemSelected -= new EventHandler(item_ItemSelected);
                item.ItemDeleted -= new EventHandler(item_ItemDeleted);

                item.Dispose();
            }

            pnlProfiles.Controls.Clear();
        }

        private Control CreateItem(Composite model)
        {
            AnalysisProfileItem item = new AnalysisProfileItem(model);
            item.ItemSelected += new EventHandler(item_ItemSelected);
            item.ItemDeleted += new EventHandler(item_ItemDeleted);

            return item;
        }

        #endregion

        #region Event handlers

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result =  WebClient.Instance.ListAnalysisProfiles();
        }

        private void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            btnReload.Enabled = true;

            if (e.Error == null && e.Result != null)
            {
                ClearControls();

                List<Composite> profiles = e.Result as List<Composite>;
                foreach (Composite model in profiles)
                {
                    Control control = CreateItem(model);
                    pnlProfiles.Controls.Add(control);
                }
            }

            if (_reloadPending)
            {
                _reloadPending = false;
                RequestProfiles();
            }
        }
        
        private void item_ItemDeleted(object sender, EventArgs e)
        {
            AnalysisProfileItem item = sender as AnalysisProfileItem;
            string filename = (string)item.Model.Properties["FileName"];

            if (MessagePopup.Ask(filename, Messages.RemoveAnalysisProfileConfirmation) == System.Windows.Forms.DialogResult.Yes)
            {
                WebClient.Instance.DeleteAnalysisProfile(filename);
                if (this.worker.IsBusy)
                    _reloadPending = true;
                else
                    RequestProfiles();
            }
        }

        private void item_ItemSelected(object sender, EventArgs e)
        {
            AnalysisProfileItem item = sender as AnalysisProfileItem;

            this.AnalysisProfileModel = item.Model;
            this.ProfileLocation = "WebServer";
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            
        }

        private void btnFromFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Analysis Profile Bin file (*.bin)|*.bin";
                dlg.Multiselect = false;
                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    try
                    {
                        this.ProfileLocation = "FileSystem";
                        AnalysisProfileModel = MessageHandler.Unserialize(dlg.OpenFile());
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    catch (Exception ex)
                    {
                        MessagePopup.Show(ex.Message);
                    }
                }
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            RequestProfiles();
        }

        #endregion
    }
}
