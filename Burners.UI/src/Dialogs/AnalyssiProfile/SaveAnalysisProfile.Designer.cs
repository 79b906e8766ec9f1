using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Burners.UI.Compounds.ProfileAnalysis;
using Burners.DataClient;
using Burners.UI.Properties;
using Burners.UI.Model;
using Burners.Widgets;

using Kernel.Message;
using CommonUtilities;
using System.IO;
using Burners.Diagnostics;

namespace Burners.UI.Dialogs.AnalyssiProfile
{
    /// <summary>
    /// Dialog for saving analysis profiles
    /// </summary>
    public partial class SaveAnalysisProfile : Form
    {
        private AnalysisProfileModel _profile;
        private bool _reloadPending;

        public AnalysisProfileModel AnalysisProfileModel
        {
            get
            {
                return _profile;
            }
            set
            {
                _profile = value;
                lblName.Text = _profile.Name;
                lblDesc.Text = _profile.Description;
            }
        }

        /// <summary>
        /// Constructor that initializes the form components
        /// </summary>
        public SaveAnalysisProfile()
        {
            InitializeComponent();
            RequestProfiles();
        }

        #region Private methods

        private void RequestProfiles()
        {
            //start background worker to get the analysis profiles from the web server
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

        private void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            e.Result = WebClient.Instance.ListAnalysisProfiles();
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

            WebClient.Instance.DeleteAnalysisProfile(filename);
            if (this.worker.IsBusy)
                _reloadPending = true;
            else
                RequestProfiles();
        }

        private void item_ItemSelected(object sender, EventArgs e)
        {
            AnalysisProfileItem item = sender as AnalysisProfileItem;

            this.lblName.Text = AnalysisProfileModel.Name = (string)item.Model.Properties["ProfileName"];
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnToFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.DefaultExt = "bin";
                dlg.Filter = "Binary File (*.bin)|*.bin";
                dlg.Title = Resources.Export;
                dlg.FileName = AnalysisProfileModel.FileName;

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    AnalysisProfileModel.FileName = dlg.FileName;

                    Composite profile = AnalysisProfileModel.GetModel();
                    try
                    {
                        System.IO.File.WriteAllBytes(dlg.FileName, MessageHandler.Serialize(profile));
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Publish(Priority.Error, DateTime.UtcNow,
                            "UI.AnalysisProfile",
                            "Error exporting Analysis Profile", ex);
                        MessagePopup.Show(Text,
                                Messages.AnalysisProfileNotSaved + " Error: " + ex.Message,
                                MessagePopupIcon.Error, System.Media.SystemSounds.Exclamation);
                    }
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            //Check profile name before save
            List<Composite> profiles = WebClient.Instance.ListAnalysisProfiles();

            bool canSave = true;
            string profName = null;
            foreach (Composite profile in profiles)
            {
                profName = (string)profile.Properties["ProfileName"];

                if (profName.ToLower().Equals(AnalysisProfileModel.Name.ToLower()) &&
                    MessagePopup.Ask(Text, "An Analysis Profile named "
                            + AnalysisProfileModel.Name
                            + " already exist. Do you want to overwrite it?",
                        MessagePopupIcon.Question, System.Media.SystemSounds.Question) != System.Windows.Forms.DialogResult.Yes)
                {
                    canSave = false;
                }
            }

            if (canSave)
            {
                if (Path.IsPathRooted(AnalysisProfileModel.FileName))
                    AnalysisProfileModel.FileName = Util.EncodeModelName(AnalysisProfileModel.Name);

                string msg;
                if (WebClient.Instance.SaveAnalysisProfile(AnalysisProfileModel.FileName, AnalysisProfileModel.GetModel(), out msg))
                {
                    MessagePopup.Show(Text, Messages.AnalysisProfileSaved, MessagePopupIcon.Information, null);
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                else
                    MessagePopup.Show(Text, Messages.AnalysisProfileNotSaved + " " + msg, MessagePopupIcon.Error, null);
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            RequestProfiles();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void lblName_Click(object sender, EventArgs e)
        {
            using (Keyboard frm = 
                    new Keyboard("Profile Name", 
                    AnalysisProfileModel.Name))
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string value = this.AnalysisProfileModel.Name = frm.Value;
                    lblName.Text = value;
                }
            }
        }

        #endregion
    }
}
