using Burners.DataClient;
using Burners.LogPackage;
using Burners.UI.Compounds;
using Burners.UI.Model;
using Burners.Widgets;
using Kernel.Message;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// This dialog class permits the user select an existing pencil set, 
    /// add, delete or modify pencil sets for a provided variable source 
    /// and list of variables.
    /// </summary>
    public partial class PencilSetManagerDialog : Form
    {
        #region Private Variables -------------------------------------------------------------


        /// <summary>
        /// Holds every pencil set button added to pnlPencilSets, so ClearControls can unhook and
        /// dispose them; Controls.Clear alone only removes them from the panel.
        /// </summary>
        private List<Control> _ctrls = new List<Control>();

        #endregion

        #region Properties -------------------------------------------------------------

        /// <summary>
        /// Selected pencil set name.
        /// </summary>
        public string SelectedName { get; private set; }

        /// <summary>
        /// Variables manager object this dialog uses to get 
        /// variable information.
        /// </summary>
        public IVarsManager VarsManager { get; private set; }

        /// <summary>
        /// The source of variables.  Generically this is the equipment name.
        /// </summary>
        public string Source { get; private set; }

        /// <summary>
        /// List of variables to select from.
        /// </summary>
        public List<string> Variables { get; private set; }

        #endregion

        #region Constructors -------------------------------------------------------------



        /// <summary>
        /// Parameterless constructor left for the form designer; the dialog then has no source or
        /// variable list.
        /// </summary>
        public PencilSetManagerDialog()
        {
            // Required for windows form designer support
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="varsManager">Variables manager object this dialog uses to get 
        /// variable information.</param>
        /// <param name="source">The source of variables.  Generically this is the 
        /// equipment name.</param>
        public PencilSetManagerDialog(IVarsManager varsManager, string source, List<string> variables, string name = null, bool showNone = true) : this()
        {
            // SelectedName starts as the caller's current set, so edit mode highlights it and
            // enables Delete, Copy and Modify at once.
            VarsManager = varsManager;
            Source = source;
            Variables = variables;
            SelectedName = name;

            // Only the initial select mode honours showNone; btnDone_Click makes None visible
            // again whatever was passed here.
            btnNone.Visible = showNone;

            CreateSelectButtons();
        }

        #endregion

        #region Private Methods ---------------------------------------------------   

        /// <summary>
        /// Clears all controls
        /// </summary>
        private void ClearControls()
        {
            // The panel is emptied before the loop, so each button is already detached when it is
            // disposed. Both handlers are removed because a button carries only one of them, and
            // removing a handler it lacks does nothing.
            pnlPencilSets.Controls.Clear();
            foreach (var ctrl in _ctrls)
            {
                ctrl.Click -= ctrlSelect_Click;
                ctrl.Click -= ctrlEdit_Click;
                ctrl.Dispose();
            }
            _ctrls.Clear();
        }

        /// <summary>
        /// Creates buttons for pencil set selection
        /// </summary>
        private void CreateSelectButtons()
        {
            // The list is fetched again from the server on every rebuild, so the buttons follow
            // the saved sets rather than a local copy.
            var memNames = WebClient.Instance.GetMementoNames(Source);
            CustomButton btn;
            foreach (var name in memNames)
            {
                btn = CreateSelectButton(name);
                pnlPencilSets.Controls.Add(btn);
                _ctrls.Add(btn);
            }
        }

        /// <summary>
        /// Creates buttons for editing pencil sets
        /// </summary>
        private void CreateEditButtons()
        {
            var memNames = WebClient.Instance.GetMementoNames(Source);
            CustomButton btn;
            foreach (var name in memNames)
            {
                btn = CreateEditButton(name);
                // Delete, Copy and Modify are only ever switched on here, never off; they stay
                // disabled until a set is highlighted or clicked.
                if (name == SelectedName)
                {
                    btn.VisualStyle = ButtonStyle.Blue;
                    btnDelete.Enabled = btnCopy.Enabled = btnModify.Enabled = true;
                }
                else
                {
                    btn.VisualStyle = ButtonStyle.Black;
                }
                pnlPencilSets.Controls.Add(btn);
                _ctrls.Add(btn);
            }
        }

        /// <summary>
        /// Creates a button for pencil set selection
        /// </summary>
        /// <param name="name">Pencil set name</param>
        /// <returns>A custom button</returns>
        private CustomButton CreateSelectButton(string name)
        {
            var btn = new CustomButton();
            // A resource string keyed by the set name gives its display text; when none exists or
            // it is empty, the raw name is shown. Tag always keeps the raw name, which the server
            // calls use.
            var text = Properties.Variables.ResourceManager.GetString(name);
            btn.Text = string.IsNullOrEmpty(text) ? name : text;
            btn.Tag = name;
            btn.VisualStyle = ButtonStyle.Green;
            btn.Size = new System.Drawing.Size(210, 34);
            btn.Click += ctrlSelect_Click;
            return btn;
        }

        /// <summary>
        /// Creates a button for pencil set editing
        /// </summary>
        /// <param name="name">Pencil set name</param>
        /// <returns>A custom button</returns>
        private CustomButton CreateEditButton(string name)
        {
            var btn = new CustomButton();
            var text = Properties.Variables.ResourceManager.GetString(name);
            btn.Text = string.IsNullOrEmpty(text) ? name : text;
            btn.Tag = name;
            btn.VisualStyle = ButtonStyle.Black;
            btn.Size = new System.Drawing.Size(210, 34);
            btn.Click += ctrlEdit_Click;
            return btn;
        }

        #endregion

        #region Event handlers ---------------------------------------------------   

        /// <summary>
        /// Click event handler for pencil set selection buttons
        /// </summary>
        /// <param name="sender">Custom button object (cast)</param>
        /// <param name="e">Event arguments</param>
        private void ctrlSelect_Click(object sender, EventArgs e)
        {
            // The raw name from Tag is returned, not the button text, so a translated label never
            // reaches the caller.
            var btn = sender as CustomButton;
            SelectedName = btn.Tag.ToString();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Click event handler for pencil set editing buttons
        /// </summary>
        /// <param name="sender">Custom button object (cast)</param>
        /// <param name="e">Event arguments</param>
        private void ctrlEdit_Click(object sender, EventArgs e)
        {
            var btn = sender as CustomButton;
            var selected = btn.Tag.ToString();
            // Clicking the already highlighted button does nothing, since its styles and the
            // action buttons are already in place.
            if (selected != SelectedName)
            {
                CustomButton ctrl;
                // Every control in the panel is treated as a CustomButton with a Tag, which holds
                // while only the Create*Button methods fill it.
                foreach (Control c in pnlPencilSets.Controls)
                {
                    ctrl = c as CustomButton;
                    if (ctrl.Tag.ToString() == selected)
                    {
                        ctrl.VisualStyle = ButtonStyle.Blue;
                    }
                    else
                    {
                        ctrl.VisualStyle = ButtonStyle.Black;
                    }
                }
                SelectedName = selected;
                btnDelete.Enabled = btnCopy.Enabled = btnModify.Enabled = true;
            }
        }

        /// <summary>
        /// Click event handler for edit button
        /// </summary>
        /// <param name="sender">Edit button (object)</param>
        /// <param name="e">Event arguments</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            btnEdit.Visible = false;
            btnDone.Visible = true;
            pnlTop.Visible = true;
            btnNone.Visible = false;
            ClearControls();
            CreateEditButtons();
        }

        /// <summary>
        /// Click event handler for done button
        /// </summary>
        /// <param name="sender">Done button (object)</param>
        /// <param name="e">Event arguments</param>
        private void btnDone_Click(object sender, EventArgs e)
        {
            btnEdit.Visible = true;
            btnDone.Visible = false;
            pnlTop.Visible = false;
            btnNone.Visible = true;
            ClearControls();
            CreateSelectButtons();
        }

        /// <summary>
        /// Click event handler for none button
        /// </summary>
        /// <param name="sender">None button (object)</param>
        /// <param name="e">Event arguments</param>
        private void btnNone_Click(object sender, EventArgs e)
        {
            // An empty name with OK means the caller asked for no pencil set, while Cancel leaves
            // the caller's choice as it was.
            SelectedName = string.Empty;
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Click event handler for cancel button
        /// </summary>
        /// <param name="sender">Cancel button (object)</param>
        /// <param name="e">Event arguments</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Click event handler for new button
        /// </summary>
        /// <param name="sender">New button (object)</param>
        /// <param name="e">Event arguments</param>
        private void btnNew_Click(object sender, EventArgs e)
        {
            //Show save pencil set dialog with empty composite object (no series)
            //and allow add and remove options            
            SavePencilSets.ShowDialog(SelectedName, ScreenManager.Instance.VarsManager, Variables.ToArray(),
                ChartMementoModel.DefaultMemento, Source, SavePencilSetsOptions.AllowAddAndRemove);
            // The list is rebuilt after the save dialog closes so a newly saved set appears;
            // SelectedName keeps its old value.
            ClearControls();
            CreateEditButtons();
        }
               
        /// <summary>
        /// Opens the stored set for editing under the same name. The list is not rebuilt
        /// afterwards, since neither the name nor the number of sets changes here.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            var mem = WebClient.Instance.GetMemento(Source, SelectedName);
            SavePencilSets.ShowDialog(SelectedName, ScreenManager.Instance.VarsManager, 
                Variables.ToArray(), mem, Source, SavePencilSetsOptions.AllowAddAndRemove);
        }

        /// <summary>
        /// A copy is saved under the typed name; an empty name or a cancelled keyboard saves
        /// nothing. On failure the list is left untouched.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            using(Keyboard kb = new Keyboard(Properties.Messages.NewPencilSetName, string.Empty))
            {
                if (kb.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(kb.Value))
                {
                    var mem = WebClient.Instance.GetMemento(Source, SelectedName);
                    if (!WebClient.Instance.SaveMemento(Source, kb.Value, mem))
                    {
                        MessagePopup.Show(Text, Properties.Messages.ItemNotCopied);
                        return;
                    }
                    else
                    {
                        ClearControls();
                        CreateEditButtons();
                    }
                }
            }
        }

        /// <summary>
        /// After a delete nothing is selected, so the action buttons are switched off before the
        /// list is rebuilt without the removed set.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessagePopup.Ask(SelectedName, Properties.Messages.DeletePencilSetDisclaimer) == DialogResult.Yes)
            {
                string error;
                // On failure the server's error text is shown and the selection and list stay as
                // they were.
                if (!WebClient.Instance.DeleteMemento(Source, SelectedName, out error))
                {
                    MessagePopup.Show(Text, error);
                    return;
                }
                SelectedName = string.Empty;
                btnDelete.Enabled = btnCopy.Enabled = btnModify.Enabled = false;
                ClearControls();
                CreateEditButtons();
            }
        }

        #endregion
    }
}
