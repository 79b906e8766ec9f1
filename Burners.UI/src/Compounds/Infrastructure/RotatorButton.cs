using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.UI.Compounds.Infrastructure
{
    public partial class RotatorButton : Button
    {
        #region Life Cycle

        public RotatorButton()
        {
            InitializeComponent();
            // Advancing is wired to Click, so both mouse and keyboard activation rotate the
            // selection.
            Click += new EventHandler(this.RotatorButton_Click);
        }

        /// <summary>
        /// Returns the last index of the specified text. Returns -1 if the specified text is not in the collection.
        /// </summary>
        public int SelectIndexOf(string txt)
        {
            // Does not change SelectedElementIndex; on duplicate texts the last match wins.
            return _textElements.LastIndexOf(txt);
        }

        #endregion

        #region Event handlers

        private void RotatorButton_Click(object sender, EventArgs e)
        {
            // next selected index
            if (SelectedElementIndex < TextElements.Count - 1)
            {
                // Steps forward by one; from -1 this lands on 0. With an empty list, Count - 1 is
                // -1, so the else branch runs and sets index 0 even though no element exists.
                SelectedElementIndex = SelectedElementIndex + 1;
            }
            // wrap around to first index
            else
            {
                SelectedElementIndex = 0;
            }

            // repaint to see color change
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // draw text based on the selected index
            if (SelectedElementIndex >= 0 && SelectedElementIndex < TextElements.Count)
            {
                // Indexes through _idx, the backing field of SelectedElementIndex; the range check
                // above covers it. If the index is out of range, Text is left as it was.
                this.Text = TextElements[_idx];
            }
            
            // draw button color depending on the status
            if (SelectedElementIndex < 0 || SelectedElementIndex == InactiveElementIndex)
            {
                // Silver when nothing is selected (-1) or when the inactive option is selected.
                // InactiveElementIndex defaults to 0, so the first option greys out unless it is
                // set.
                this.ForeColor = Color.Silver;
            }
            else
            {
                this.ForeColor = Color.Black;
            }

            base.OnPaint(pe);
        }
        #endregion
        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
        
    }
}
