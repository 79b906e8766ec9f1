/*
 * Lets the user build a condition from a variable path, a comparison operator and one or two
 * numbers, all held in a ConditionDescription. The constructor copies the variable names and sets
 * the radio buttons, the check box and the value inputs from an existing condition. From then on,
 * each control's event handler writes its change into _condition and refreshes the text display
 * through UpdateConditionLabel. The operator text comes from the controls' Tag values: ">", "<",
 * "==", "<>" and "btwn", with "=" appended for > and < when the or-equals box is ticked. The
 * static Request overloads create the dialog, show it modally, pair the DialogResult with the
 * edited condition, and then dispose the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.UI.Properties;
using Burners.Widgets;
using Burners.Widgets.Data;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// Contains the result of the condition definition dialog
    /// </summary>
    public struct ConditionDefinitionDialogResult
    {
        /// <summary>
        /// Both fields are set only by the constructor, so a result cannot change after it is
        /// created.
        /// </summary>
        private DialogResult _dialogResult;
        private ConditionDescription _condition;

        /// <summary>
        /// Gets the result of the condition definition
        /// </summary>
        public DialogResult DialogResult { get { return _dialogResult; } }

        /// <summary>
        /// Gets the selected condition
        /// </summary>
        public ConditionDescription Condition { get { return _condition; } }

        /// <summary>
        /// Initializes a new instance of the ConditionDefinitionDialogResult class
        /// </summary>
        /// <param name="res">dialog result</param>
        /// <param name="con">selected condition</param>
        public ConditionDefinitionDialogResult(DialogResult res, ConditionDescription con)
        {
            _dialogResult = res;
            _condition = con;
        }
    }

    /// <summary>
    /// Dialog form to enable the user to define a condition
    /// </summary>
    public class ConditionDefinitionDialog : Form
    {
        #region Private attributes

        private System.Resources.ResourceManager _resources;
        /// <summary>
        /// Holds the condition being edited; every handler writes into it, and Request returns it.
        /// </summary>
        private ConditionDescription _condition = new ConditionDescription(String.Empty);
 	    /// <summary>
 	    /// A private copy of the variable names, passed to the variable selector each time Select
 	    /// is clicked.
 	    /// </summary>
 	    private List<String> _variables = new List<string>();
        #endregion Private attributes

        #region Public attributes
        
        /// <summary>
        /// Gets or sets the callback called validte that a variable was selected.
        /// </summary>
        public VariableSelectedValidateHandler VariableSelectedValidate { get; set; }

        #endregion Pubic attributes

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the ConditionDefinitionDialog class
        /// </summary>
        /// <param name="variables">variables list in kernel format</param>
        /// <param name="resources">resources</param>
        /// <param name="condition">condition to initialize</param>
        /// <param name="validateCallback">callback called validate that a variable was selected</param>
        public ConditionDefinitionDialog(ICollection<String> variables, System.Resources.ResourceManager resources, ConditionDescription condition, VariableSelectedValidateHandler validateCallback = null)
        {
            // The second value is hidden first and shown again below only for a "btwn" condition.
            InitializeComponent();
            lblValue2.Visible = btnValue2.Visible = false;
            _variables.AddRange(variables);
            _resources = resources;
            _condition = condition;
            // The operator is saved before the radio buttons change, because setting Checked can
            // raise rdbCondition_CheckedChanged, which overwrites _condition.Condition with a Tag.
            // The text "<>" passes both Contains tests, and its exact match is applied after them.
            String op = _condition.Condition;
            rdbMoreThan.Checked = op.Contains(">");
            rdbLessThan.Checked = op.Contains("<");
            rdbEquals.Checked = op.Equals("==");
            rdbDiferent.Checked = op.Equals("<>");
            rdbBetween.Checked = op.Equals("btwn");
            // The condition is reset to the saved operator on both sides of setting the check box.
            // Its CheckedChanged handler appends or strips "="; for op ">=" that would otherwise
            // leave ">==" or ">".
            if (rdbMoreThan.Checked || rdbLessThan.Checked)
            {
                _condition.Condition = op;
                ckbOrEquals.Checked = op.Contains("=");
                _condition.Condition = op;
            }
            btnValue1.Value = _condition.Value1;
            btnValue2.Value = _condition.Value2;
            if (rdbBetween.Checked)
            {
                btnValue2.Visible = true;
            }
            UpdateConditionLabel();
            // The callback is stored last, so the validation hook is in place before any later
            // variable selection.
            VariableSelectedValidate = validateCallback;
        }

        /// <summary>
        /// Initializes a new instance of the ConditionDefinitionDialog class without a previous condition
        /// </summary>
        /// <param name="variables">variables list in kernel format</param>
        /// <param name="resources">resources</param>
        /// <param name="validateCallback">callback called validate that a variable was selected</param>
        public ConditionDefinitionDialog(ICollection<String> variables, System.Resources.ResourceManager resources, VariableSelectedValidateHandler validateCallback = null) : this(variables, resources, new ConditionDescription(String.Empty), validateCallback)
        {

        }

        /// <summary>
        /// Initializes a default instance of the ConditionDefinitionDialog class
        /// </summary>
        private ConditionDefinitionDialog() : this(new String[] { String.Empty }, Burners.UI.Properties.Variables.ResourceManager, null)
        {

        }
        #endregion Constructors

        #region Static

        /// <summary>
        /// Request a ConditionDefinitionDialog
        /// </summary>
        /// <param name="variables">variables list in kernel format</param>
        /// <param name="validateCallback">callback called validate that a variable was selected</param>
        /// <returns></returns>
        public static ConditionDefinitionDialogResult Request(ICollection<String> variables, VariableSelectedValidateHandler validateCallback = null)
        {
            // Uses the Variables resource manager as the default resources.
            return Request(variables, Variables.ResourceManager, validateCallback);
        }

        /// <summary>
        /// Request a ConditionDefinitionDialog
        /// </summary>
        /// <param name="variables">variables list in kernel format</param>
        /// <param name="resources">resources</param>
        /// <param name="validateCallback">callback called validate that a variable was selected</param>
        /// <returns></returns>
        public static ConditionDefinitionDialogResult Request(ICollection<String> variables, System.Resources.ResourceManager resources, VariableSelectedValidateHandler validateCallback = null)
        {
            // Starts from an empty condition through the constructor overload. The form is
            // disposed only after its condition has been read, and the condition is returned
            // whatever the DialogResult.
            ConditionDefinitionDialog dialog = new ConditionDefinitionDialog(variables, resources, validateCallback);
            DialogResult dr = dialog.ShowDialog();
            ConditionDefinitionDialogResult result = new ConditionDefinitionDialogResult(dr, dialog._condition);
            dialog.Dispose();
            return result;
        }

        /// <summary>
        /// Request a ConditionDefinitionDialog with an existing ConditionDescription
        /// </summary>
        /// <param name="variables">variables list in kernel format</param>
        /// <param name="resources">resources</param>
        /// <param name="condition">ConditionDescription already existing</param>
        /// <param name="validateCallback">callback called validate that a variable was selected</param>
        /// <returns></returns>
        public static ConditionDefinitionDialogResult Request(ICollection<String> variables, System.Resources.ResourceManager resources, ConditionDescription condition, VariableSelectedValidateHandler validateCallback = null)
        {
            // Edits the given condition: the dialog keeps it as _condition and hands that same
            // value back in the result.
            ConditionDefinitionDialog dialog = new ConditionDefinitionDialog(variables, resources, condition, validateCallback);
            DialogResult dr = dialog.ShowDialog();
            ConditionDefinitionDialogResult result = new ConditionDefinitionDialogResult(dr, dialog._condition);
            dialog.Dispose();
            return result;
        }
        #endregion Static

        #region Private methods and functions

        /// <summary>
        /// Updates the description of the defined condition
        /// </summary>
        private void UpdateConditionLabel()
        {
            // The display text is whatever ConditionDescription.ToString returns for the current
            // path, operator and values.
            dplyCondition.Value = _condition.ToString();
        }
        #endregion Private methods and functions

        #region Event Handlers

        private void btnSelectVar_Click(object sender, EventArgs e)
        {
            // Both the selector and the label translation below use the Variables resource
            // manager.
            VariableSelectorResult result = NewVariableSelector.SelectSingle(_variables.ToArray(), Variables.ResourceManager);
            // A selection counts only when the selector returned OK with at least one path.
            if (result.DialogResult == DialogResult.OK && result.Paths != null && result.Paths.Length > 0)
            {
                bool validated = true;
                // With no callback every selection is accepted; the callback sees all returned
                // paths, but only the first is stored.
                if (VariableSelectedValidate != null)
                {
                    validated = VariableSelectedValidate(result.Paths);
                }
                if (validated)
                {
                    _condition.Path = result.Paths[0];
                    _condition.Label = Util.Translate(Variables.ResourceManager, result.Paths[0]);
                    UpdateConditionLabel();
                }
            }
        }

        /// <summary>
        /// Runs for a button being unchecked as well as for the one being checked.
        /// </summary>
        private void rdbCondition_CheckedChanged(object sender, EventArgs e)
        {
            CustomRadioButton ck = sender as CustomRadioButton;
            // Only the newly checked button rewrites the operator from its Tag.
            if (ck.Checked)
            {
                // Only ">" and "<" offer the or-equals option. For example, "<" with the box
                // ticked becomes "<" + "=" = "<=".
                bool bigger = ck == rdbMoreThan || ck == rdbLessThan;
                ckbOrEquals.Visible = bigger;
                _condition.Condition = ck.Tag.ToString();
                if (bigger && ckbOrEquals.Checked)
                {
                    _condition.Condition += ckbOrEquals.Tag.ToString();
                }
            }
            // Unlike the lines above, this runs for both buttons and shows the second value only
            // when the sender is rdbBetween.
            lblValue2.Visible = btnValue2.Visible = (ck == rdbBetween);
            UpdateConditionLabel();
        }

        private void ckbOrEquals_CheckedChanged(object sender, EventArgs e)
        {
            // The else branch removes everything from the last "=" onward; for example, ">="
            // becomes ">".
            if (ckbOrEquals.Visible && ckbOrEquals.Checked)
            {
                _condition.Condition += ckbOrEquals.Tag.ToString();
            }
            else
            {
                _condition.Condition = _condition.Condition.Remove(_condition.Condition.LastIndexOf('='));
            }
            UpdateConditionLabel();
        }

        /// <summary>
        /// Keeps Value1 in step with the input whenever the user changes it.
        /// </summary>
        private void btnValue1_ValueChangedUI(object sender, EventArgs e)
        {
            _condition.Value1 = btnValue1.DoubleValue;
            UpdateConditionLabel();
        }

        /// <summary>
        /// Value2 is only used by a "btwn" condition, but it is stored whenever the user changes
        /// it.
        /// </summary>
        private void btnValue2_ValueChangedUI(object sender, EventArgs e)
        {
            _condition.Value2 = btnValue2.DoubleValue;
            UpdateConditionLabel();
        }

        /// <summary>
        /// Also reached with Enter, since btnOK is the AcceptButton. Without a variable path the
        /// form stays open and only a warning sound plays.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(_condition.Path))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                System.Media.SystemSounds.Exclamation.Play();
            }
        }

        /// <summary>
        /// Escape reaches this as well, since btnCancel is the CancelButton and also carries
        /// DialogResult.Cancel.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion Event Handlers

        #region Disposable

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Disposable

        #region Auto-generated code

        private IContainer components;
        private CustomButton btnOK;
        private CustomButton btnCancel;
        private Panel panel1;
        private CustomPanel pnlValues;
        private NumericInput btnValue1;
        private CustomLabel lblValue2;
        private CustomLabel lblValue1;
        private StringDisplay dplyCondition;
        private CustomButton btnSelectVar;
        private CustomPanel pnlCondition;
        private CustomLabel lblCondition;
        private NumericInput btnValue2;
        private CustomCheckBox ckbOrEquals;
        private CustomRadioButton rdbBetween;
        private CustomRadioButton rdbDiferent;
        private CustomRadioButton rdbEquals;
        private CustomRadioButton rdbLessThan;
        private CustomRadioButton rdbMoreThan;

        /// <summary>
        /// The Tag values set here are the operator strings that the handlers copy into the
        /// condition, and both value inputs are limited to ±999999999. rdbMoreThan is checked
        /// before its CheckedChanged handler is attached, so this initial check does not change the
        /// condition.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionDefinitionDialog));
            this.btnOK = new Burners.Widgets.CustomButton();
            this.btnCancel = new Burners.Widgets.CustomButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlValues = new Burners.Widgets.CustomPanel();
            this.btnValue2 = new Burners.Widgets.Data.NumericInput();
            this.btnValue1 = new Burners.Widgets.Data.NumericInput();
            this.lblValue2 = new Burners.Widgets.CustomLabel();
            this.lblValue1 = new Burners.Widgets.CustomLabel();
            this.dplyCondition = new Burners.Widgets.Data.StringDisplay();
            this.btnSelectVar = new Burners.Widgets.CustomButton();
            this.pnlCondition = new Burners.Widgets.CustomPanel();
            this.ckbOrEquals = new Burners.Widgets.CustomCheckBox();
            this.rdbBetween = new Burners.Widgets.CustomRadioButton();
            this.rdbDiferent = new Burners.Widgets.CustomRadioButton();
            this.rdbEquals = new Burners.Widgets.CustomRadioButton();
            this.rdbLessThan = new Burners.Widgets.CustomRadioButton();
            this.rdbMoreThan = new Burners.Widgets.CustomRadioButton();
            this.lblCondition = new Burners.Widgets.CustomLabel();
            this.panel1.SuspendLayout();
            this.pnlValues.SuspendLayout();
            this.pnlCondition.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.VisualStyle = Burners.Widgets.ButtonStyle.Ok;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Cancel;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnlValues);
            this.panel1.Controls.Add(this.dplyCondition);
            this.panel1.Controls.Add(this.btnSelectVar);
            this.panel1.Controls.Add(this.pnlCondition);
            this.panel1.Name = "panel1";
            // 
            // pnlValues
            // 
            resources.ApplyResources(this.pnlValues, "pnlValues");
            this.pnlValues.Controls.Add(this.btnValue2);
            this.pnlValues.Controls.Add(this.btnValue1);
            this.pnlValues.Controls.Add(this.lblValue2);
            this.pnlValues.Controls.Add(this.lblValue1);
            this.pnlValues.Name = "pnlValues";
            // 
            // btnValue2
            // 
            resources.ApplyResources(this.btnValue2, "btnValue2");
            this.btnValue2.FontStyle = System.Drawing.FontStyle.Bold;
            this.btnValue2.MaxValue = "999999999";
            this.btnValue2.MinValue = "-999999999";
            this.btnValue2.Name = "btnValue2";
            this.btnValue2.ValueChangedUI += new System.EventHandler(this.btnValue2_ValueChangedUI);
            // 
            // btnValue1
            // 
            resources.ApplyResources(this.btnValue1, "btnValue1");
            this.btnValue1.FontStyle = System.Drawing.FontStyle.Bold;
            this.btnValue1.MaxValue = "999999999";
            this.btnValue1.MinValue = "-999999999";
            this.btnValue1.Name = "btnValue1";
            this.btnValue1.ValueChangedUI += new System.EventHandler(this.btnValue1_ValueChangedUI);
            // 
            // lblValue2
            // 
            resources.ApplyResources(this.lblValue2, "lblValue2");
            this.lblValue2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblValue2.Name = "lblValue2";
            // 
            // lblValue1
            // 
            resources.ApplyResources(this.lblValue1, "lblValue1");
            this.lblValue1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblValue1.Name = "lblValue1";
            // 
            // dplyCondition
            // 
            resources.ApplyResources(this.dplyCondition, "dplyCondition");
            this.dplyCondition.Name = "dplyCondition";
            // 
            // btnSelectVar
            // 
            resources.ApplyResources(this.btnSelectVar, "btnSelectVar");
            this.btnSelectVar.Name = "btnSelectVar";
            this.btnSelectVar.VisualStyle = Burners.Widgets.ButtonStyle.Select;
            this.btnSelectVar.Click += new System.EventHandler(this.btnSelectVar_Click);
            // 
            // pnlCondition
            // 
            resources.ApplyResources(this.pnlCondition, "pnlCondition");
            this.pnlCondition.Controls.Add(this.ckbOrEquals);
            this.pnlCondition.Controls.Add(this.rdbBetween);
            this.pnlCondition.Controls.Add(this.rdbDiferent);
            this.pnlCondition.Controls.Add(this.rdbEquals);
            this.pnlCondition.Controls.Add(this.rdbLessThan);
            this.pnlCondition.Controls.Add(this.rdbMoreThan);
            this.pnlCondition.Controls.Add(this.lblCondition);
            this.pnlCondition.Name = "pnlCondition";
            // 
            // ckbOrEquals
            // 
            resources.ApplyResources(this.ckbOrEquals, "ckbOrEquals");
            this.ckbOrEquals.BackColor2 = System.Drawing.Color.Transparent;
            this.ckbOrEquals.Font2 = new System.Drawing.Font("Arial", 12F);
            this.ckbOrEquals.Name = "ckbOrEquals";
            this.ckbOrEquals.Tag = "=";
            this.ckbOrEquals.UseVisualStyleBackColor = true;
            this.ckbOrEquals.CheckedChanged += new System.EventHandler(this.ckbOrEquals_CheckedChanged);
            // 
            // rdbBetween
            // 
            resources.ApplyResources(this.rdbBetween, "rdbBetween");
            this.rdbBetween.BackColor = System.Drawing.Color.Transparent;
            this.rdbBetween.ForeColor = System.Drawing.Color.Black;
            this.rdbBetween.Name = "rdbBetween";
            this.rdbBetween.Tag = "btwn";
            this.rdbBetween.UseVisualStyleBackColor = true;
            this.rdbBetween.CheckedChanged += new System.EventHandler(this.rdbCondition_CheckedChanged);
            // 
            // rdbDiferent
            // 
            resources.ApplyResources(this.rdbDiferent, "rdbDiferent");
            this.rdbDiferent.BackColor = System.Drawing.Color.Transparent;
            this.rdbDiferent.ForeColor = System.Drawing.Color.Black;
            this.rdbDiferent.Name = "rdbDiferent";
            this.rdbDiferent.Tag = "<>";
            this.rdbDiferent.UseVisualStyleBackColor = true;
            this.rdbDiferent.CheckedChanged += new System.EventHandler(this.rdbCondition_CheckedChanged);
            // 
            // rdbEquals
            // 
            resources.ApplyResources(this.rdbEquals, "rdbEquals");
            this.rdbEquals.BackColor = System.Drawing.Color.Transparent;
            this.rdbEquals.ForeColor = System.Drawing.Color.Black;
            this.rdbEquals.Name = "rdbEquals";
            this.rdbEquals.Tag = "==";
            this.rdbEquals.UseVisualStyleBackColor = true;
            this.rdbEquals.CheckedChanged += new System.EventHandler(this.rdbCondition_CheckedChanged);
            // 
            // rdbLessThan
            // 
            resources.ApplyResources(this.rdbLessThan, "rdbLessThan");
            this.rdbLessThan.BackColor = System.Drawing.Color.Transparent;
            this.rdbLessThan.ForeColor = System.Drawing.Color.Black;
            this.rdbLessThan.Name = "rdbLessThan";
            this.rdbLessThan.Tag = "<";
            this.rdbLessThan.UseVisualStyleBackColor = true;
            this.rdbLessThan.CheckedChanged += new System.EventHandler(this.rdbCondition_CheckedChanged);
            // 
            // rdbMoreThan
            // 
            resources.ApplyResources(this.rdbMoreThan, "rdbMoreThan");
            this.rdbMoreThan.BackColor = System.Drawing.Color.Transparent;
            this.rdbMoreThan.Checked = true;
            this.rdbMoreThan.ForeColor = System.Drawing.Color.Black;
            this.rdbMoreThan.Name = "rdbMoreThan";
            this.rdbMoreThan.TabStop = true;
            this.rdbMoreThan.Tag = ">";
            this.rdbMoreThan.UseVisualStyleBackColor = true;
            this.rdbMoreThan.CheckedChanged += new System.EventHandler(this.rdbCondition_CheckedChanged);
            // 
            // lblCondition
            // 
            resources.ApplyResources(this.lblCondition, "lblCondition");
            this.lblCondition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCondition.Name = "lblCondition";
            // 
            // ConditionDefinitionDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConditionDefinitionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.panel1.ResumeLayout(false);
            this.pnlValues.ResumeLayout(false);
            this.pnlValues.PerformLayout();
            this.pnlCondition.ResumeLayout(false);
            this.pnlCondition.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Auto-generated code
    }
}
