/*
 * Edits a ZedGraph LineBase in place through four controls and a preview panel. Assigning Line
 * copies the line's visible flag, colour, dash style and width into the controls while _loading is
 * set, then keeps that same instance. After that, each control change goes through refresh, which
 * writes all four values back onto it, repaints the preview and raises PreferencesChanged. A click
 * on the colour panel opens a ColorDialog, and the new back colour reaches the line by the same
 * path.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace Burners.Widgets
{
    /// <summary>
    /// Edits a ZedGraph line: visible, colour, dash style and width, with an optional preview.
    /// Like SymbolEditor it works on the caller's instance, so changes show live, and each change
    /// raises PreferencesChanged.
    /// </summary>
    public class LineEditor : System.Windows.Forms.UserControl
    {
        private GroupBox groupBox1;
        private CustomCheckBox ckbVisible;
        private Label lblColor;
        private Panel pnlColor;
        private Label lblStyle;
        private ComboBox cmbStyle;
        private Label lblWidth;
        private NumericUpDown numWidth;
        private Panel pnlPreviewBack;
        private Panel pnlPreview;
        private ColorDialog colorDialog;

        /// <summary>
        /// This is the caller's own line, which refresh changes directly. refresh and
        /// pnlPreview_Paint read it without a null check, so the constructor assigns a default line
        /// before either can run.
        /// </summary>
        private ZedGraph.LineBase _line;
        /// <summary>
        /// True while the Line setter fills the controls, so the change events it triggers do not
        /// write half-loaded values back onto the old line.
        /// </summary>
        private bool _loading;

        private event EventHandler preferencesChanged;
        public event EventHandler PreferencesChanged
        {
            add { preferencesChanged += value; }
            remove { preferencesChanged -= value; }
        }

        public LineEditor()
        {
            InitializeComponent();
            foreach (DashStyle item in Enum.GetValues(typeof(DashStyle)))
            {
                // Custom needs a dash pattern that the editor does not offer.
                if (item != DashStyle.Custom)
                    this.cmbStyle.Items.Add(item);
            }
            this.ckbVisible.CheckedChanged += new EventHandler(refresh);
            this.cmbStyle.SelectedIndexChanged += new EventHandler(refresh);
            this.numWidth.ValueChanged += new EventHandler(refresh);
            this.pnlColor.BackColorChanged += new EventHandler(refresh);
            this.pnlColor.Click += new EventHandler(pnlColor_Click);
            this.pnlPreview.Paint += new PaintEventHandler(pnlPreview_Paint);
            this.Line = new LineBase();
        }

        /// <summary>
        /// As in SymbolEditor, null is ignored and the current line is kept.
        /// </summary>
        public ZedGraph.LineBase Line
        {
            get { return _line; }
            set
            {
                if (value != null)
                {
                    _loading = true;
                    try
                    {
                        this.ckbVisible.Checked = value.IsVisible;
                        this.pnlColor.BackColor = value.Color;
                        this.cmbStyle.SelectedItem = value.Style;
                        // Width is clamped into the spin box's range of 1 to 10, because
                        // NumericUpDown throws on values outside it: a width of 0.5 shows as 1 and
                        // a width of 15 shows as 10.
                        this.numWidth.Value = Math.Max(this.numWidth.Minimum, Math.Min(this.numWidth.Maximum, (decimal)value.Width));
                    }
                    finally
                    {
                        _loading = false;
                    }
                    _line = value;
                    this.pnlPreview.Invalidate();
                }
            }
        }

        public bool IsShowPreview
        {
            get { return this.pnlPreviewBack.Visible; }
            set { this.pnlPreviewBack.Visible = value; }
        }

        private void refresh(object sender, EventArgs e)
        {
            if (_loading)
                return;
            _line.IsVisible = this.ckbVisible.Checked;
            _line.Color = this.pnlColor.BackColor;
            // SelectedItem is null when no entry is selected, and in that case the line keeps its
            // current style.
            if (this.cmbStyle.SelectedItem != null)
                _line.Style = (DashStyle)this.cmbStyle.SelectedItem;
            _line.Width = (float)this.numWidth.Value;
            this.pnlPreview.Invalidate();
            if (preferencesChanged != null)
                preferencesChanged(this, EventArgs.Empty);
        }

        private void pnlColor_Click(object sender, EventArgs e)
        {
            this.colorDialog.Color = this.pnlColor.BackColor;
            if (this.colorDialog.ShowDialog() == DialogResult.OK)
                this.pnlColor.BackColor = this.colorDialog.Color;
        }

        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Color.White);
            if (!_line.IsVisible)
                return;
            // The stroke is centred vertically with an 8-pixel margin on each side: for a 100 by
            // 30 panel it runs from (8,15) to (92,15).
            using (Pen pen = new Pen(_line.Color, _line.Width))
            {
                pen.DashStyle = _line.Style;
                int y = this.pnlPreview.Height / 2;
                e.Graphics.DrawLine(pen, 8, y, this.pnlPreview.Width - 8, y);
            }
        }

        /// <summary>
        /// The preview back panel is added before the top-docked group box, so the group box is
        /// docked first and the preview fills the 50 pixels left below its 150.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.ckbVisible = new CustomCheckBox();
            this.lblColor = new Label();
            this.pnlColor = new Panel();
            this.lblStyle = new Label();
            this.cmbStyle = new ComboBox();
            this.lblWidth = new Label();
            this.numWidth = new NumericUpDown();
            this.pnlPreviewBack = new Panel();
            this.pnlPreview = new Panel();
            this.colorDialog = new ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlPreviewBack.SuspendLayout();
            this.SuspendLayout();
            //
            // ckbVisible
            //
            this.ckbVisible.Location = new Point(10, 20);
            this.ckbVisible.Size = new Size(140, 24);
            this.ckbVisible.Text = "Visible";
            //
            // lblColor, pnlColor
            //
            this.lblColor.Location = new Point(10, 52);
            this.lblColor.Size = new Size(60, 22);
            this.lblColor.Text = "Color";
            this.pnlColor.BorderStyle = BorderStyle.FixedSingle;
            this.pnlColor.Cursor = Cursors.Hand;
            this.pnlColor.Location = new Point(76, 50);
            this.pnlColor.Size = new Size(74, 24);
            //
            // lblStyle, cmbStyle
            //
            this.lblStyle.Location = new Point(10, 84);
            this.lblStyle.Size = new Size(60, 22);
            this.lblStyle.Text = "Style";
            this.cmbStyle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStyle.Location = new Point(76, 82);
            this.cmbStyle.Size = new Size(74, 24);
            //
            // lblWidth, numWidth
            //
            this.lblWidth.Location = new Point(10, 116);
            this.lblWidth.Size = new Size(60, 22);
            this.lblWidth.Text = "Width";
            this.numWidth.Location = new Point(76, 114);
            this.numWidth.Minimum = 1;
            this.numWidth.Maximum = 10;
            this.numWidth.Size = new Size(74, 24);
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.ckbVisible);
            this.groupBox1.Controls.Add(this.lblColor);
            this.groupBox1.Controls.Add(this.pnlColor);
            this.groupBox1.Controls.Add(this.lblStyle);
            this.groupBox1.Controls.Add(this.cmbStyle);
            this.groupBox1.Controls.Add(this.lblWidth);
            this.groupBox1.Controls.Add(this.numWidth);
            this.groupBox1.Dock = DockStyle.Top;
            this.groupBox1.Size = new Size(160, 150);
            this.groupBox1.Text = "Line";
            //
            // pnlPreviewBack, pnlPreview
            //
            this.pnlPreview.Dock = DockStyle.Fill;
            this.pnlPreviewBack.BorderStyle = BorderStyle.FixedSingle;
            this.pnlPreviewBack.Controls.Add(this.pnlPreview);
            this.pnlPreviewBack.Dock = DockStyle.Fill;
            //
            // LineEditor
            //
            this.Controls.Add(this.pnlPreviewBack);
            this.Controls.Add(this.groupBox1);
            this.Size = new Size(160, 200);
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.pnlPreviewBack.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
