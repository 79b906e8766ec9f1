/*
 * Shows a variable as one row of a name label, a value area and an optional units label, laid out
 * in a three-column table. The value area stacks a numeric display and a string display at the
 * same spot. Type decides which of the two is in front, and the value properties pass straight
 * through to one display or the other. The constructor must build the child controls first,
 * because every property except LabelsFont uses them without a null check.
 */
namespace Burners.Widgets.Data {
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Represents variable label and display control
    /// </summary>
    public class VariableDisplay : UserControl {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private Label lblUnits;
        private Label lblVariable;
        private Panel pnlValue;
        private NumericDisplay dplyNumericValue;
        private StringDisplay dplyStringValue;

        #region Constructors
        public VariableDisplay() {
            InitializeComponent();
        }
        #endregion

        #region Properties
        public enum VariableDisplayType {
            Numeric, String
        }

        /// <summary>
        /// Numeric matches the starting z-order, because InitializeComponent adds the numeric
        /// display to the panel first and so puts it in front.
        /// </summary>
        private VariableDisplayType _type = VariableDisplayType.Numeric;
        public VariableDisplayType Type {
            get { return _type; }
            set { 
                _type = value;

                // Both displays sit at the same place in the value panel. Type only changes which
                // one is on top, and the hidden one keeps its last value.
                if (_type == VariableDisplayType.Numeric)
                    dplyNumericValue.BringToFront();
                else
                    dplyStringValue.BringToFront();
            }
        }
        /// <summary>
        /// Show or hide variable units
        /// </summary>
        public bool ShowUnits {
            get { return lblUnits.Visible; }
            set {
                lblUnits.Visible = value;

                // Dropping to two columns removes the units column from the layout, so the value
                // column takes its width.
                tableLayoutPanel.ColumnCount = value ? 3 : 2;
            }
        }

        /// <summary>
        /// Writes go to the string display only and do not switch Type.
        /// </summary>
        public string StringValue {
            get { return dplyStringValue.Value; }
            set { dplyStringValue.Value = value; }
        }

        /// <summary>
        /// Numeric values go to the numeric display only. Type must be Numeric for them to be seen.
        /// </summary>
        public object Value {
            get { return dplyNumericValue.Value; }
            set { dplyNumericValue.Value = value; }
        }

        public double DoubleValue {
            get { return dplyNumericValue.DoubleValue; }
            // The double is boxed into the numeric display's Value, and reads come back through
            // its DoubleValue property.
            set { dplyNumericValue.Value = value; }
        }

        public int IntValue {
            get { return dplyNumericValue.IntValue; }
        }

        public float ShortValue {
            get { return dplyNumericValue.ShortValue; }
        }

        public UInt16 UShortValue {
            get { return dplyNumericValue.UShortValue; }
        }

        public float SingleValue {
            get { return dplyNumericValue.SingleValue; }
        }

        public string Variable {
            get { return lblVariable.Text; }
            set { lblVariable.Text = value; }
        }

        public string Units {
            get { return lblUnits.Text; }
            set { lblUnits.Text = value; }
        }

        public string Format {
            get { return dplyNumericValue.Format; }
            set { dplyNumericValue.Format = value; }
        }

        /// <summary>
        /// Hide component font
        /// </summary>
        [Browsable(false)]
        public override Font Font {
            get { return base.Font; }
            set { base.Font = value; }
        }

        [DefaultValue(typeof(Font), "Tahoma, 9.75pt, style=Bold")]
        public Font LabelsFont {
            get {
                // Until the labels have handles, reads return a new default font.
                if (lblVariable != null && lblVariable.IsHandleCreated)
                    return lblVariable.Font;
                return new Font("Tahoma", 9.75f, FontStyle.Bold);
            }
            // One font goes to both labels, so after a set the units label loses its separate 8.25
            // point font.
            set {
                if (lblVariable != null)
                    lblVariable.Font = value;
                if (lblUnits != null)
                    lblUnits.Font = value;
            }
        }
        #endregion

        #region Override Member Functions
        /// <summary>
        /// The container is disposed only on explicit disposal. base.Dispose then releases the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Column 1 takes 100 percent of the width, and columns 0 and 2 size to their labels. Both
        /// displays sit at (2,2) and are anchored on every side, so they resize together with the
        /// value panel. Layout stays suspended until every child is configured.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.lblUnits = new Label();
            this.lblVariable = new Label();
            this.pnlValue = new Panel();
            this.dplyNumericValue = new NumericDisplay();
            this.dplyStringValue = new StringDisplay();
            this.tableLayoutPanel.SuspendLayout();
            this.pnlValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.lblUnits, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.lblVariable, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.pnlValue, 1, 0);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Font = new Font("Tahoma", 8.25f);
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.Size = new Size(180, 31);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.BackColor = Color.Transparent;
            this.lblUnits.Dock = DockStyle.Fill;
            this.lblUnits.Font = new Font("Tahoma", 8.25f);
            this.lblUnits.ForeColor = Color.Black;
            this.lblUnits.ImeMode = ImeMode.NoControl;
            this.lblUnits.Location = new Point(147, 0);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new Size(30, 31);
            this.lblUnits.TabIndex = 634;
            this.lblUnits.Text = "units";
            this.lblUnits.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblVariable
            // 
            this.lblVariable.AutoSize = true;
            this.lblVariable.BackColor = Color.Transparent;
            this.lblVariable.Dock = DockStyle.Fill;
            this.lblVariable.Font = new Font("Tahoma", 9.75f);
            this.lblVariable.ForeColor = Color.Black;
            this.lblVariable.ImeMode = ImeMode.NoControl;
            this.lblVariable.Location = new Point(3, 0);
            this.lblVariable.Name = "lblVariable";
            this.lblVariable.Size = new Size(35, 31);
            this.lblVariable.TabIndex = 633;
            this.lblVariable.Text = "label";
            this.lblVariable.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlValue
            // 
            this.pnlValue.Controls.Add(this.dplyNumericValue);
            this.pnlValue.Controls.Add(this.dplyStringValue);
            this.pnlValue.Dock = DockStyle.Fill;
            this.pnlValue.Location = new Point(41, 0);
            this.pnlValue.Margin = new Padding(0);
            this.pnlValue.Name = "pnlValue";
            this.pnlValue.Size = new Size(103, 31);
            this.pnlValue.TabIndex = 0;
            // 
            // dplyNumericValue
            // 
            this.dplyNumericValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dplyNumericValue.Location = new Point(2, 2);
            this.dplyNumericValue.Name = "dplyNumericValue";
            this.dplyNumericValue.NumberColor = Color.DarkGreen;
            this.dplyNumericValue.Size = new Size(100, 28);
            this.dplyNumericValue.TabIndex = 631;
            // 
            // dplyStringValue
            // 
            this.dplyStringValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dplyStringValue.Location = new Point(2, 2);
            this.dplyStringValue.Name = "dplyStringValue";
            this.dplyStringValue.Size = new Size(100, 28);
            this.dplyStringValue.TabIndex = 632;
            // 
            // VariableDisplay
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanel);
            this.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.Name = "VariableDisplay";
            this.Size = new Size(180, 31);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.pnlValue.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
