/*
 * A legend entry for one curve, whose state lives in a single Pencil. Nearly every style property
 * reads or writes the pencil's Line or Symbol and invalidates the preview so pnlPreview_Paint
 * redraws it. The check box stays in step with Pencil.Checked in both directions. Clicking the
 * preview opens CurvePreferencesDialog on the parts allowed by ShowLinePreferences and
 * ShowSymbolPreferences, and raises PreferencesChanged only on OK. ToString and Parse carry the
 * pencil's state as Base64 text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.Widgets;
using ZedGraph;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// One curve of a chart legend: a check box that shows or hides the curve, its caption and a
    /// preview of its line and symbol. Clicking the preview edits the line and/or the symbol of
    /// the item's Pencil (ShowLinePreferences, ShowSymbolPreferences).
    /// </summary>
    public class PencilItem : UserControl
    {
        private CustomCheckBox ckbChecked;
        private CustomLabel lblCaption;
        private Panel pnlPreview;

        /// <summary>
        /// A pencil with an empty path exists from the start, so the properties and the painter
        /// never meet a null pencil before Pencil is set.
        /// </summary>
        private Pencil _pencil = new Pencil(string.Empty);
        private bool _toggleableLabel = true;

        public event EventHandler CheckedChanged;
        public event EventHandler PreferencesChanged;

        /// <summary>
        /// Raised when the caption is clicked and does not toggle the item.
        /// </summary>
        public event EventHandler LabelClick;

        public PencilItem()
        {
            InitializeComponent();
            // Both parts are editable by default, so a preview click offers line and symbol
            // together.
            ShowLinePreferences = true;
            ShowSymbolPreferences = true;
        }

        #region Properties

        /// <summary>
        /// The pencil drawn; setting null keeps the current one.
        /// </summary>
        public Pencil Pencil
        {
            get { return _pencil; }
            set
            {
                if (value != null)
                {
                    // The new pencil replaces the old one, then the check box and the preview are
                    // brought in line with it.
                    _pencil = value;
                    ckbChecked.Checked = value.Checked;
                    pnlPreview.Invalidate();
                }
            }
        }

        /// <summary>
        /// The model path of the curve (the pencil's path).
        /// </summary>
        public string Path
        {
            get { return _pencil.Path; }
            // A new Pencil is built from the new path and the current pencil. Unlike the Pencil
            // setter, the check box and the preview are not touched here.
            set { _pencil = new Pencil(value, _pencil); }
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public bool AutoSizeCaption
        {
            get { return lblCaption.AutoSize; }
            set { lblCaption.AutoSize = value; }
        }

        public bool Checked
        {
            get { return ckbChecked.Checked; }
            set { ckbChecked.Checked = value; }
        }

        /// <summary>
        /// When set, clicking the caption toggles Checked; otherwise it raises LabelClick.
        /// </summary>
        public bool ToggleableLabel
        {
            get { return _toggleableLabel; }
            set { _toggleableLabel = value; }
        }

        public bool ShowLinePreferences { get; set; }

        public bool ShowSymbolPreferences { get; set; }

        public int LinePreviewWidht
        {
            // This is the preview panel's width, which the painted line spans.
            get { return pnlPreview.Width; }
            set { pnlPreview.Width = value; }
        }

        public bool IsLineVisible
        {
            get { return _pencil.Line.IsVisible; }
            set { _pencil.Line.IsVisible = value; pnlPreview.Invalidate(); }
        }

        public Color LineColor
        {
            get { return _pencil.Line.Color; }
            set { _pencil.Line.Color = value; pnlPreview.Invalidate(); }
        }

        public DashStyle LineStyle
        {
            get { return _pencil.Line.Style; }
            set { _pencil.Line.Style = value; pnlPreview.Invalidate(); }
        }

        public float LineWidth
        {
            get { return _pencil.Line.Width; }
            set { _pencil.Line.Width = value; pnlPreview.Invalidate(); }
        }

        public bool IsSymolVisible
        {
            get { return _pencil.Symbol.IsVisible; }
            set { _pencil.Symbol.IsVisible = value; pnlPreview.Invalidate(); }
        }

        public SymbolType SymbolType
        {
            get { return _pencil.Symbol.Type; }
            set { _pencil.Symbol.Type = value; pnlPreview.Invalidate(); }
        }

        public float SymbolSize
        {
            get { return _pencil.Symbol.Size; }
            set { _pencil.Symbol.Size = value; pnlPreview.Invalidate(); }
        }

        public Color SymbolFillColor
        {
            get { return _pencil.Symbol.Fill.Color; }
            set { _pencil.Symbol.Fill.Color = value; pnlPreview.Invalidate(); }
        }

        public bool SymbolFilled
        {
            get { return _pencil.Symbol.Fill.IsVisible; }
            set
            {
                _pencil.Symbol.Fill.IsVisible = value;
                // Fill visibility and fill type change together: true gives Solid and false gives
                // None.
                _pencil.Symbol.Fill.Type = value ? FillType.Solid : FillType.None;
                pnlPreview.Invalidate();
            }
        }

        public Color SymbolBorderColor
        {
            get { return _pencil.Symbol.Border.Color; }
            set { _pencil.Symbol.Border.Color = value; pnlPreview.Invalidate(); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The item's state (checked and the pencil) as text, read back by Parse.
        /// </summary>
        public override string ToString()
        {
            // The check box state is copied into the pencil first, so the text carries it.
            _pencil.Checked = Checked;
            using (MemoryStream stream = new MemoryStream())
            {
                _pencil.Serialize(stream);
                // Base64 turns the serialized bytes into text that Parse can turn back.
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        /// <summary>
        /// Takes back a state written by ToString; the path of the item is kept.
        /// </summary>
        public void Parse(string text)
        {
            // Null or empty text leaves the item unchanged. Text that is not valid Base64 makes
            // Convert.FromBase64String throw a FormatException.
            if (string.IsNullOrEmpty(text)) { return; }

            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text)))
            {
                Pencil pencil = Pencil.Unserialize(stream);
                // The stored pencil's values are kept under this item's own path. The assignment
                // goes through the Pencil setter, so the check box and the preview update too.
                Pencil = new Pencil(Path, pencil);
            }
        }

        #endregion

        #region Events

        private void ckbChecked_CheckedChanged(object sender, EventArgs e)
        {
            // The pencil is updated before listeners are told, so handlers read the new state from
            // Pencil.
            _pencil.Checked = ckbChecked.Checked;
            if (CheckedChanged != null) { CheckedChanged(this, EventArgs.Empty); }
        }

        private void lblCaption_Click(object sender, EventArgs e)
        {
            // With a toggleable caption, a click flips Checked and LabelClick is never raised.
            // Otherwise LabelClick fires if it has any handler.
            if (_toggleableLabel)
            {
                Checked = !Checked;
            }
            else if (LabelClick != null)
            {
                LabelClick(this, EventArgs.Empty);
            }
        }

        private void pnlPreview_Click(object sender, EventArgs e)
        {
            DialogResult result;
            // Both flags show one dialog for line and symbol, a single flag shows only that part,
            // and neither flag returns without any dialog.
            if (ShowLinePreferences && ShowSymbolPreferences)
            {
                result = CurvePreferencesDialog.Show(_pencil.Line, _pencil.Symbol);
            }
            else if (ShowLinePreferences)
            {
                result = CurvePreferencesDialog.Show(_pencil.Line);
            }
            else if (ShowSymbolPreferences)
            {
                result = CurvePreferencesDialog.Show(_pencil.Symbol);
            }
            else
            {
                return;
            }

            // A result other than OK neither repaints nor raises PreferencesChanged.
            if (result == DialogResult.OK)
            {
                pnlPreview.Invalidate();
                if (PreferencesChanged != null) { PreferencesChanged(this, EventArgs.Empty); }
            }
        }

        /// <summary>
        /// A short line across the preview with the symbol in its middle.
        /// </summary>
        private void pnlPreview_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // This is the vertical middle of the panel, for example 12 for the default height of
            // 24.
            int y = pnlPreview.Height / 2;

            if (_pencil.Line.IsVisible)
            {
                using (Pen pen = new Pen(_pencil.Line.Color, _pencil.Line.Width))
                {
                    pen.DashStyle = _pencil.Line.Style;
                    // The line is inset 2 px at each end, from x 2 to 28 on the default 30 px
                    // panel.
                    g.DrawLine(pen, 2, y, pnlPreview.Width - 2, y);
                }
            }

            if (_pencil.Symbol.IsVisible && _pencil.Symbol.Type != SymbolType.None)
            {
                // The symbol is capped at 2 px less than the panel height. A size of 30 in a 24 px
                // panel draws at 22, while a size of 10 stays at 10.
                float size = Math.Min(_pencil.Symbol.Size, pnlPreview.Height - 2);
                // The square is centred on the panel. For example, size 10 on 30×24 gives x 10, y
                // 7.
                RectangleF rect = new RectangleF(pnlPreview.Width / 2f - size / 2f, y - size / 2f, size, size);
                // Every visible symbol type other than None is drawn as an ellipse. The fill is
                // painted before the border so the border stays on top.
                if (_pencil.Symbol.Fill.IsVisible)
                {
                    using (Brush brush = new SolidBrush(_pencil.Symbol.Fill.Color))
                    {
                        g.FillEllipse(brush, rect);
                    }
                }
                using (Pen pen = new Pen(_pencil.Symbol.Border.Color))
                {
                    g.DrawEllipse(pen, rect);
                }
            }
        }

        #endregion

        /// <summary>
        /// The caption is added first and the check box last. WinForms lays out docked controls
        /// from the end of the collection, so the Left check box and the Right preview take their
        /// space before the Fill caption takes the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckbChecked = new Burners.Widgets.CustomCheckBox();
            this.lblCaption = new Burners.Widgets.CustomLabel();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // ckbChecked
            // 
            this.ckbChecked.Dock = System.Windows.Forms.DockStyle.Left;
            this.ckbChecked.Name = "ckbChecked";
            this.ckbChecked.Size = new System.Drawing.Size(20, 24);
            this.ckbChecked.CheckedChanged += new System.EventHandler(this.ckbChecked_CheckedChanged);
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblCaption.Click += new System.EventHandler(this.lblCaption_Click);
            // 
            // pnlPreview
            // 
            this.pnlPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(30, 24);
            this.pnlPreview.Click += new System.EventHandler(this.pnlPreview_Click);
            this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
            // 
            // PencilItem
            // 
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.ckbChecked);
            this.Name = "PencilItem";
            this.Size = new System.Drawing.Size(200, 24);
            this.ResumeLayout(false);
        }
    }
}
