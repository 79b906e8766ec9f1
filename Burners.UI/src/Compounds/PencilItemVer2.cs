using System;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.Widgets;
using Burners.Widgets.Data;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// A PencilItem of a pencil set: with a remove button and the curve's last value (ValueDisplay,
    /// bound to the curve's path), each shown or not as the pencil set says.
    /// </summary>
    public class PencilItemVer2 : PencilItem
    {
        private CustomButton btnRemove;
        private NumericDisplay dplyValue;

        /// <summary>
        /// Raised when the remove button is pressed.
        /// </summary>
        public event EventHandler ItemRemoved;

        public PencilItemVer2(Pencil pencil, PencilSetShowFlags flags)
        {
            InitializeComponent();
            Pencil = pencil;
            dplyValue.DataSourcePath = pencil.Path;
            btnRemove.Visible = (flags & PencilSetShowFlags.ShowRemovePencil) != 0;
            dplyValue.Visible = (flags & PencilSetShowFlags.ShowValue) != 0;
            ShowLinePreferences = ShowSymbolPreferences = (flags & PencilSetShowFlags.ShowPreviewPanel) != 0;
        }

        /// <summary>
        /// The last value of the curve; the owner binds it to the live model or fills it.
        /// </summary>
        public IDataDisplay ValueDisplay
        {
            get { return dplyValue; }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (ItemRemoved != null) { ItemRemoved(this, EventArgs.Empty); }
        }

        private void InitializeComponent()
        {
            this.btnRemove = new Burners.Widgets.CustomButton();
            this.dplyValue = new Burners.Widgets.Data.NumericDisplay();
            this.SuspendLayout();
            // 
            // dplyValue
            // 
            this.dplyValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.dplyValue.Name = "dplyValue";
            this.dplyValue.Size = new System.Drawing.Size(70, 24);
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(24, 24);
            this.btnRemove.Text = "X";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // PencilItemVer2
            // 
            this.Controls.Add(this.dplyValue);
            this.Controls.Add(this.btnRemove);
            this.Name = "PencilItemVer2";
            this.ResumeLayout(false);
        }
    }
}
