using System;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.Widgets;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// A PencilItem with a button that removes it (ItemRemoved). Its caption raises LabelClick
    /// instead of toggling the item.
    /// </summary>
    public class PencilItemRemovable : PencilItem
    {
        private CustomButton btnRemove;

        /// <summary>
        /// Raised when the remove button is pressed; the owner takes the item away.
        /// </summary>
        public event EventHandler ItemRemoved;

        public PencilItemRemovable(Pencil pencil)
        {
            InitializeComponent();
            ToggleableLabel = false;
            Pencil = pencil;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (ItemRemoved != null) { ItemRemoved(this, EventArgs.Empty); }
        }

        private void InitializeComponent()
        {
            this.btnRemove = new Burners.Widgets.CustomButton();
            this.SuspendLayout();
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(24, 24);
            this.btnRemove.Text = "X";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // PencilItemRemovable
            // 
            this.Controls.Add(this.btnRemove);
            this.Name = "PencilItemRemovable";
            this.ResumeLayout(false);
        }
    }
}
