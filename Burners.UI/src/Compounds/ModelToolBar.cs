using System;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.Diagnostics;
using Burners.UI.Properties;
using Burners.Widgets;
using Burners.Widgets.Data;
using Kernel.Message;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// Title and Save/Undo buttons over a model being edited. The inputs of a configuration page
    /// are bound to the edit copy of a model ("Edit." + the model name, the BasePath) that the
    /// HMI model holds beside the live one; the toolbar saves it to the web server (Save) or
    /// takes the live model back into it (Undo).
    /// </summary>
    public class ModelToolBar : UserControl, IDataDisplay
    {
        private const string EditPrefix = "Edit.";

        private CustomLabel lblTitle;
        private CustomButton btnSave;
        private CustomButton btnUndo;

        private string _basePath;
        private object _value;
        private bool _editable;
        private bool _modified;

        /// <summary>
        /// Raised when Save is pressed, before the save when PerformSaveButtonAction is set.
        /// </summary>
        public event EventHandler SaveButtonPressed;

        public event EventHandler ValueChanged;

        public ModelToolBar()
        {
            InitializeComponent();
            PerformSaveButtonAction = true;
            UpdateButtons();
        }

        #region Properties

        public string Title
        {
            get { return lblTitle.Text; }
            set { lblTitle.Text = value; }
        }

        /// <summary>
        /// The model path of the edit copy, e.g. "Edit.BurnersModel".
        /// </summary>
        public string BasePath
        {
            get { return _basePath; }
            set { _basePath = value; }
        }

        /// <summary>
        /// The live model the edit copy comes from: BasePath without "Edit.".
        /// </summary>
        private string ModelName
        {
            get
            {
                return (_basePath != null && _basePath.StartsWith(EditPrefix, StringComparison.Ordinal)) ?
                    _basePath.Substring(EditPrefix.Length) : _basePath;
            }
        }

        public bool Editable
        {
            get { return _editable; }
            set
            {
                _editable = value;
                if (UpdateDataInputState)
                {
                    SetInputsEnabled(InputStateBaseControl ?? Parent, value);
                }
                UpdateButtons();
            }
        }

        /// <summary>
        /// The control whose inputs follow Editable when UpdateDataInputState is set, and whose
        /// inputs lose their change mark on Save and Undo; null means the toolbar's parent.
        /// </summary>
        public Control InputStateBaseControl { get; set; }

        public bool UpdateDataInputState { get; set; }

        /// <summary>
        /// When false, Save only raises SaveButtonPressed and the owner calls PerformSaveAction.
        /// </summary>
        public bool PerformSaveButtonAction { get; set; }

        #endregion

        #region IDataDisplay Members

        /// <summary>
        /// The toolbar is bound to the edit copy itself.
        /// </summary>
        public string DataSourcePath
        {
            get { return _basePath; }
            set { _basePath = value; }
        }

        /// <summary>
        /// A new edit copy (e.g. the model read again from the web server) has no changes.
        /// </summary>
        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _modified = false;
                UpdateButtons();
                if (ValueChanged != null) { ValueChanged(this, EventArgs.Empty); }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// An input changed the edit copy: Save and Undo are offered.
        /// </summary>
        public void ModelModified()
        {
            _modified = true;
            UpdateButtons();
        }

        /// <summary>
        /// Saves the edit copy as the model on the web server and makes it the live model.
        /// </summary>
        public void PerformSaveAction()
        {
            if (!WebClient.Instance.Connected)
            {
                MessagePopup.Show(Title, Messages.WebServerNotAvailable);
                return;
            }

            try
            {
                Composite model = (Composite)ModelManager.Instance.GetValue(_basePath);
                if (WebClient.Instance.SaveModel(ModelName, model))
                {
                    ModelManager.Instance.SetValue(ModelName, MessageHandler.Unserialize(MessageHandler.Serialize(model)));
                    ModelManager.Instance.ForceNotifyChilds(ModelName);
                    _modified = false;
                    ClearInputsChange(InputStateBaseControl ?? Parent);
                    UpdateButtons();
                }
                else
                {
                    MessagePopup.Show(Title, Messages.CannotSaveModel);
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.ModelToolBar", "Could not save " + ModelName, ex);
                MessagePopup.Show(Title, Messages.CannotSaveModel);
            }
        }

        #endregion

        #region Private Methods

        private void CopyLiveModel()
        {
            Composite live = ModelManager.Instance.GetValue(ModelName) as Composite;
            if (live != null)
            {
                ModelManager.Instance.SetValue(_basePath, MessageHandler.Unserialize(MessageHandler.Serialize(live)));
                ModelManager.Instance.ForceNotifyChilds(_basePath);
            }
        }

        private void UpdateButtons()
        {
            btnSave.Enabled = btnUndo.Enabled = _editable && _modified;
        }

        private static void SetInputsEnabled(Control ctrl, bool enabled)
        {
            if (ctrl == null) { return; }
            foreach (Control child in ctrl.Controls)
            {
                if (child is IDataInput)
                {
                    child.Enabled = enabled;
                }
                else if (!(child is ModelToolBar))
                {
                    SetInputsEnabled(child, enabled);
                }
            }
        }

        private static void ClearInputsChange(Control ctrl)
        {
            if (ctrl == null) { return; }
            foreach (Control child in ctrl.Controls)
            {
                IDataInput input = child as IDataInput;
                if (input != null)
                {
                    input.HasChange = false;
                }
                else
                {
                    ClearInputsChange(child);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (SaveButtonPressed != null) { SaveButtonPressed(this, EventArgs.Empty); }
            if (PerformSaveButtonAction)
            {
                PerformSaveAction();
            }
        }

        /// <summary>
        /// Takes the live model back into the edit copy; the inputs show it again.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            CopyLiveModel();
            _modified = false;
            ClearInputsChange(InputStateBaseControl ?? Parent);
            UpdateButtons();
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Burners.Widgets.CustomLabel();
            this.btnSave = new Burners.Widgets.CustomButton();
            this.btnUndo = new Burners.Widgets.CustomButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 32);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(90, 32);
            this.btnUndo.Text = "Undo";
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // ModelToolBar
            // 
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnSave);
            this.Name = "ModelToolBar";
            this.Size = new System.Drawing.Size(600, 36);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
