/*
 * Shows a modal dialog that lists an enum's member names in a combo box and returns the member the
 * user picks. The constructor fills the list with name and display-text pairs, taking the text
 * from the ResourceManager for the given culture when one is supplied, and selects the passed
 * value. Each selection change parses the chosen name back into the enum type. The static Show
 * copies Value and the dialog result into an EnumDialogResult.
 */
namespace Burners.Widgets {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Globalization;

    public class EnumSelectorDialog : Form {
        private object _value;
        private IContainer components;
        private CustomButton btnCancel;
        private CustomButton btnOK;
        private CustomComboBox cmbOptions;
        private Panel panel1;
        private CustomLabel lblMessage;

        /// <summary>
        /// Only runs InitializeComponent and leaves _value null.
        /// </summary>
        private EnumSelectorDialog() {
            InitializeComponent();
        }

        public EnumSelectorDialog(object value, string message, string caption, ResourceManager resources, CultureInfo culture) {
            _value = value;
            if (_value == null)
                throw new ArgumentNullException("value");

            Type t = _value.GetType();
            // Both checks run before InitializeComponent, so a bad argument builds no controls.
            if (!_value.GetType().IsEnum)
                throw new ArgumentException("value is not Enum.");

            InitializeComponent();

            string df = Enum.GetName(t, _value);
            KeyValuePair<string, string> defaultItem = new KeyValuePair<string,string>(df, resources != null ? resources.GetString(df, culture) : df);
            string[] names = Enum.GetNames(t);

            KeyValuePair<string, string> item;
            foreach (string name in names){
                item = new KeyValuePair<string,string>(name, resources != null ? resources.GetString(name, culture) : name);
                cmbOptions.Items.Add(item);

                // The item whose name matches the starting value becomes the selection. Setting
                // SelectedItem raises SelectedIndexChanged, which parses that same value back.
                if (item.Key == Enum.GetName(t, value)) {
                    defaultItem = item;
                }
            }
            cmbOptions.SelectedItem = defaultItem;
            lblMessage.Text = message;
            this.Text = caption;
        }

        public object Value {
            get { return _value; }
            set { _value = value; }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        private void cmbOptions_SelectedIndexChanged(object sender, EventArgs e) {
            KeyValuePair<string, string> item = (KeyValuePair<string,string>)cmbOptions.SelectedItem;
            // Parses the pair's Key, the member name, and never the localized display text.
            _value = Enum.Parse(_value.GetType(), item.Key);
        }

        public static EnumDialogResult Show(object value, string message, string caption) {
            return Show(value, message, caption, null, null);
        }

        public static EnumDialogResult Show(object value, string message, string caption, ResourceManager resources, CultureInfo culture) {
            EnumDialogResult d = new EnumDialogResult();
            EnumSelectorDialog ed = new EnumSelectorDialog(value, message, caption, resources, culture);
            d.DialogResult = ed.ShowDialog();
            // Value is copied whatever the result, so after Cancel it holds the last selection
            // made rather than the value passed in.
            d.Value = ed.Value;
            return d;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EnumSelectorDialog));
            this.btnCancel = new CustomButton();
            this.btnOK = new CustomButton();
            this.cmbOptions = new CustomComboBox();
            this.panel1 = new Panel();
            this.lblMessage = new CustomLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.VisualStyle = ButtonStyle.Action2;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.VisualStyle = ButtonStyle.Action1;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // cmbOptions
            // 
            this.cmbOptions.Cursor = Cursors.Hand;
            this.cmbOptions.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbOptions.DropDownHeight = 200;
            this.cmbOptions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOptions.DropDownWidth = 100;
            resources.ApplyResources(this.cmbOptions, "cmbOptions");
            this.cmbOptions.ForeColor = Color.White;
            this.cmbOptions.FormattingEnabled = true;
            this.cmbOptions.Name = "cmbOptions";
            this.cmbOptions.SelectedIndexChanged += new EventHandler(this.cmbOptions_SelectedIndexChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblMessage);
            this.panel1.Name = "panel1";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoEllipsis = true;
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Orientation = Orientation.Horizontal;
            // 
            // EnumSelectorDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbOptions);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "EnumSelectorDialog";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
