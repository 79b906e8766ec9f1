/*
 * A WinForms panel for one chart slot in a layout cell, with a bold title label docked on top and
 * a centered button that toggles between add and remove. Setting Chart refreshes the label. A
 * click raises AddClick or RemoveClick, and the Boolean the handler returns decides whether the
 * panel updates itself.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Burners.UI.Model;
using Burners.UI.Properties;
using Burners.Widgets;
namespace Burners.UI.Compounds.ProfileAnalysis
{
    public class PageLayoutPanel : Panel
    {
        private Label _lbl;
        private Button _btn;
        private IChartMemento _chart;
        private String _cell;

        public event PageLayoutPanelEventHandler AddClick;
        public event PageLayoutPanelEventHandler RemoveClick;

        public IChartMemento Chart
        {
            get { return _chart; }
            set 
            { 
                _chart = value;
                // Shows the title if it is non-empty, otherwise the part of Id before the first
                // '-' (for example "abc-12" gives "abc"), or empty text when there is no chart.
                _lbl.Text = Chart != null ? String.IsNullOrEmpty(Chart.Title) ? Chart.Id.Split('-')[0] : Chart.Title : "";
            }
        }

        public String Cell
        {
            get { return _cell; }
            set { _cell = value; }
        }

        public PageLayoutPanel()
        {
            this.Dock = DockStyle.Fill;
            this.Padding = new Padding(5);
 
            _lbl = new Label();
            _lbl.ForeColor = Color.Black;
            _lbl.TextAlign = ContentAlignment.MiddleCenter;
            _lbl.Font = new Font(_lbl.Font.FontFamily, 12, FontStyle.Bold);
            _lbl.Size = new Size(100, 40);
            _lbl.Dock = DockStyle.Top;

            _btn = new Button();
            _btn.ForeColor = Color.Black;
            _btn.Text = Resources.Add;
            _btn.Size = new System.Drawing.Size(100, 40);
            _btn.Anchor = AnchorStyles.None;
            // Centered using the panel's size at construction; with Anchor None the button keeps
            // that relative position as the panel resizes.
            _btn.Location = new Point(this.Width / 2 - _btn.Width / 2, this.Height / 2 - _btn.Height / 2);
            _btn.Click += new EventHandler(_btn_Click);


            this.Controls.Add(_lbl);
            this.Controls.Add(_btn);
        }

        public PageLayoutPanel(IChartMemento chart, String cell)
            : this()
        {
            Cell = cell;
            Chart = chart;
            // Set after Chart so the button matches whichever chart was passed in.
            _btn.Text = Chart != null ? Resources.Remove : Resources.Add;

        }

        private void _btn_Click(object sender, EventArgs e)
        {
            if (Chart != null)
            {
                if (MessagePopup.Ask("Remove chart " + Chart.Title + " from this panel?") == DialogResult.Yes)
                {
                    Boolean remove = true;
                    if (RemoveClick != null)
                    {
                        // If several handlers subscribe, only the last one's return value decides.
                        remove = RemoveClick(this, EventArgs.Empty);
                    }

                    if (remove)
                    {
                        // Clearing Chart also empties the label through the setter.
                        Chart = null;
                        _btn.Text = Resources.Add;
                    }
                }

            }
            else
            {
                Boolean add = true;
                if (AddClick != null)
                {
                    add = AddClick(this, EventArgs.Empty);
                }

                if (add)
                {
                    // Only the text changes here; Chart stays null unless a handler assigns it, so
                    // the next click takes the add path again.
                    _btn.Text = Resources.Remove;
                }
            }


        }
    }
}
