/*
 * Edits a ZedGraph Symbol in place. The Symbol setter copies the symbol's size, fill, border
 * colour, type and visibility into the controls. After that, every control change runs refresh,
 * which writes all six values back into that same instance, repaints the preview and raises
 * PreferencesChanged. The _loading flag keeps values the setter is loading from being read back.
 * The colour panels open the shared colour dialog and set a BackColor, which in turn triggers
 * refresh.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using ZedGraph;

namespace Burners.Widgets
{
    public partial class SymbolEditor : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Backing delegate for PreferencesChanged; it is null while no handler is attached, which
        /// refresh checks before raising it.
        /// </summary>
        private event EventHandler preferencesChanged;
        public event EventHandler PreferencesChanged
        {
            add { preferencesChanged += value; }
            remove { preferencesChanged -= value; }
        }

        public SymbolEditor()
            : this(new Symbol())
        { }

        /// <summary>
        /// Type items are added before the Symbol is assigned so that SelectedItem can match the
        /// symbol's type. The change handlers are attached only after that assignment.
        /// </summary>
        public SymbolEditor(Symbol symbol)
        {
            InitializeComponent();
            //
            foreach (SymbolType item in Enum.GetValues(typeof(SymbolType)))
            {
                this.cmbType.Items.Add(item);
            }
            this.Symbol = symbol;
            //
            this.ckbVisible.CheckedChanged += new EventHandler(refresh);
            this.cmbType.SelectedIndexChanged += new EventHandler(refresh);
            this.numThick.ValueChanged += new EventHandler(refresh);
            this.pnlFillColor.BackColorChanged += new EventHandler(refresh);
            this.pnlBorderColor.BackColorChanged += new EventHandler(refresh);
            this.ckbFilled.CheckedChanged += new EventHandler(refresh);
            this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(pnlPreview_Paint);
        }

        public ZedGraph.Symbol Symbol
        {
            get { return _symbol; }
            set
            {
                // A null value is ignored, and the current symbol stays.
                if (value != null)
                {
                    _loading = true;
                    try
                    {
                        // NumericUpDown throws if Size falls outside the designer's 1 to 10 range;
                        // the finally block still clears _loading, and _symbol keeps its old
                        // value.
                        this.numThick.Value = System.Convert.ToDecimal(value.Size);
                        this.pnlFillColor.BackColor = value.Fill.Color;
                        this.ckbFilled.Checked = value.Fill.IsVisible;
                        this.pnlBorderColor.BackColor = value.Border.Color;
                        this.cmbType.SelectedItem = value.Type;
                        this.ckbVisible.Checked = value.IsVisible;
                        // Assigned last, so while the controls are being set, _symbol still points
                        // at the previous symbol; _loading stops refresh from writing into it.
                        _symbol = value;
                    }
                    finally
                    {
                        _loading = false;
                    }
                    this.pnlPreview.Invalidate();
                }
            }
        }
        private ZedGraph.Symbol _symbol;
        private bool _loading;

        public bool IsShowPreview
        {
            get { return this.pnlPreviewBack.Visible; }
            set { this.pnlPreviewBack.Visible = value; }
        }

        private void pnlPreview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int centerX;
            int centerY;
            Graphics graph;
            //
            centerX = System.Convert.ToInt32(this.pnlPreview.Size.Width / 2);
            centerY = System.Convert.ToInt32(this.pnlPreview.Size.Height / 2);
            graph = this.pnlPreview.CreateGraphics();
            try
            {
                GraphicsPath graphPath = this._symbol.MakePath(graph, 1.0F);
                //
                graph.Clear(Color.White);
                graph.TranslateTransform((float)(centerX), (float)(centerY));
                using (Pen pen = new Pen(this._symbol.Border.Color, 1.0F))
                {
                    graph.DrawPath(pen, graphPath);
                }
                // The fill is painted after the 1-pixel outline, on top of it, and only when the
                // symbol's fill is visible.
                if (this._symbol.Fill.IsVisible)
                {
                    using (Brush br = new SolidBrush(this._symbol.Fill.Color))
                    {
                        graph.FillPath(br, graphPath);
                    }
                }
            }
            finally
            {
                if (graph != null)
                    graph.Dispose();
            }
        }

        private void refresh(object sender, EventArgs e)
        {
            // Skips while the Symbol setter is filling the controls, so partly loaded values are
            // not written into the symbol.
            if (_loading)
                return;
            this._symbol.Fill.IsVisible = this.ckbFilled.Checked;
            this._symbol.Fill.Color = this.pnlFillColor.BackColor;
            this._symbol.Border.Color = this.pnlBorderColor.BackColor;
            this._symbol.Size = (float)(decimal)this.numThick.Value;
            this._symbol.Type = (SymbolType)this.cmbType.SelectedItem;
            this._symbol.IsVisible = this.ckbVisible.Checked;
            //
            this.pnlPreview.Invalidate();
            //
            if (preferencesChanged != null)
                preferencesChanged(this, EventArgs.Empty);
        }

        private void pnlColor_Click(object sender, EventArgs e)
        {
            Panel pnl = sender as Panel;
            Panel pnl2 = pnl;
            // Routes by name: pnlFillColor and its frame pnlFillColor2 both contain "pnlFillColor"
            // and pick the fill swatch, while pnlBorderColo2 does not and picks pnlBorderColor.
            if (pnl.Name.Contains(this.pnlFillColor.Name))
            {
                pnl2 = this.pnlFillColor;
            }
            else
            {
                pnl2 = this.pnlBorderColor;
            }
            //
            DialogResult dr = this.colorDialog.ShowDialog();
            // On Cancel the colour stays. Otherwise setting BackColor fires BackColorChanged,
            // which runs refresh.
            if (dr == DialogResult.Cancel)
                return;
            pnl2.BackColor = this.colorDialog.Color;
        }
    }
}
