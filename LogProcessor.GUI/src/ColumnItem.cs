/*
 * Edits one Column through a name box, an expression box and an aggregation list, writing each
 * edit back into the held Column and then raising ItemChanged for listeners. SetColumn loads a
 * Column into the controls, and ItemType decides whether the aggregation list is shown and which
 * background colour is used. Dragging a Column onto the expression box appends its SqlName in
 * brackets.
 */
using System;
using System.Windows.Forms;
using LogProcessor.Core.Configuration;

namespace LogProcessor.GUI.Configuration
{
    public partial class ColumnItem : UserControl
    {
        Column _col;
        ColumnItemType _itemType = ColumnItemType.Column;

        public event EventHandler ItemChanged;

        public Column Column { get => _col; protected set => _col = value; }

        public ColumnItemType ItemType
        {
            get
            {
                return _itemType;
            }
            set
            {
                _itemType = value;
                // Append shows the aggregation list and turns the control pale green, Aggregate
                // gives light steel blue, and any other type gives white smoke.
                this.cmbAggr.Visible = ItemType == ColumnItemType.Append;
                this.BackColor = ItemType == ColumnItemType.Append ? System.Drawing.Color.PaleGreen : ItemType == ColumnItemType.Aggregate ? System.Drawing.Color.LightSteelBlue: System.Drawing.Color.WhiteSmoke;
            }
        }

        
        public ColumnItem(): this(new Column(), ColumnItemType.Column)
        {
        }

        public ColumnItem(Column col, ColumnItemType type)
        {
            InitializeComponent();

            // The list holds enum names, so SetColumn selects by name and the change handler
            // parses the chosen name back into AggregationType.
            foreach (string s in Enum.GetNames(typeof(AggregationType)))
                cmbAggr.Items.Add(s);

            // Nothing can be subscribed to ItemChanged yet, so the notification raised by
            // SetColumn here reaches no one.
            ItemType = type;
            SetColumn(col);

            txtExpression.AllowDrop = true;
            txtExpression.DragEnter += new DragEventHandler(txtExpression_DragEnter);
            txtExpression.DragDrop += new DragEventHandler(txtExpression_DragDrop);
        }

        public void SetColumn(Column col)
        {
            Column = col;
            // When the text differs, setting it fires txtName_TextChanged, which writes the name
            // back, recomputes SqlName and raises ItemChanged as well.
            txtName.Text = col.Name;
            txtExpression.Text = col.Expression;
            // The handler is detached while the selection is loaded, so that loading a column does
            // not write Aggregation back or raise an extra ItemChanged.
            cmbAggr.SelectedIndexChanged -= new EventHandler(cmbAggr_SelectedIndexChanged);
            cmbAggr.SelectedItem = Enum.GetName(typeof(AggregationType), col.Aggregation);
            cmbAggr.SelectedIndexChanged += new EventHandler(cmbAggr_SelectedIndexChanged);
            RiseItemChanged();
        }

        public void SetType(ColumnItemType type)
        {
            ItemType = type;
        }

        public void AppendColumn(string name)
        {
            // A column whose SqlName is Total is appended as [Total] at the end of the text, not
            // at the caret.
            txtExpression.AppendText("[" + name + "]");
            Column.Expression = txtExpression.Text;
            RiseItemChanged();
        }

        private void RiseItemChanged()
        {
            if (ItemChanged != null)
                ItemChanged(this, EventArgs.Empty);
        }

        #region events
        private void txtExpression_DragDrop(object sender, DragEventArgs e)
        {
            // Data that is not a Column is ignored here, even though DragEnter allows a copy for
            // any data.
            if (e.Data.GetDataPresent(typeof(Column)))
            {
                Column col = (Column)e.Data.GetData(typeof(Column));
                AppendColumn(col.SqlName);
            }
        }

        private void txtExpression_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }
        #endregion

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            Column.Name = txtName.Text;
            Column.SqlName = Core.IO.SQLEncoding.EncodeName(Column.Name);
            RiseItemChanged();
        }

        private void cmbAggr_SelectedIndexChanged(object sender, EventArgs e)
        {
            Column.Aggregation = (AggregationType)Enum.Parse(typeof(AggregationType), cmbAggr.SelectedItem.ToString());
            RiseItemChanged();
        }

        private void txtExpression_Leave(object sender, EventArgs e)
        {
            // An expression typed by hand reaches the Column only when focus leaves the box.
            Column.Expression = txtExpression.Text;
            RiseItemChanged();
        }

        private void ColumnItem_MouseMove(object sender, MouseEventArgs e)
        {
            var ctrl = sender as Control;
            // Coordinates are relative to the sender, which may be the control or the expression
            // box. For a 250x150 control and a 24-pixel icon, the icon shows when X > 206 and Y >
            // 106.
            picCopyClipbard.Visible = e.X > ctrl.Width - picCopyClipbard.Width - 20 &&
                e.Y > ctrl.Height - picCopyClipbard.Height - 20;
        }

        private void picCopyClipbard_Click(object sender, EventArgs e)
        {
            // SetText refuses an empty string.
            if (txtExpression.Text.Length > 0)
                Clipboard.SetText(txtExpression.Text);
        }
        
    }
}
