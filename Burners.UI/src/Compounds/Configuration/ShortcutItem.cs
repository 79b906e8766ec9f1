/*
 * A row that shows a menu shortcut's title and the summary from GetShortcutInfo, with an X button
 * that raises RemoveShortcut. The row does not remove anything itself; the handler reads Model to
 * learn which shortcut to drop.
 */
using System;
using System.Windows.Forms;
using Burners.Widgets;
using Kernel.Message;

namespace Burners.UI.Compounds.Configuration
{
    /// <summary>
    /// One menu shortcut of the general settings: its title and what it opens, with a button that
    /// removes it (RemoveShortcut).
    /// </summary>
    public class ShortcutItem : UserControl
    {
        private CustomLabel lblTitle;
        private CustomLabel lblInfo;
        private CustomButton btnRemove;

        public event EventHandler RemoveShortcut;

        public ShortcutItem(Composite model)
        {
            InitializeComponent();
            Model = model;
            // A Title that is not a string makes this cast throw.
            lblTitle.Text = (string)model.Properties["Title"];
            lblInfo.Text = model.GetShortcutInfo();
        }

        /// <summary>
        /// The shortcut (a GeneralSettings.Shortcuts entry).
        /// </summary>
        public Composite Model { get; private set; }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The sender is this item, so a handler can reach its Model.
            if (RemoveShortcut != null) { RemoveShortcut(this, EventArgs.Empty); }
        }

        private void InitializeComponent()
        {
            this.lblTitle = new Burners.Widgets.CustomLabel();
            this.lblInfo = new Burners.Widgets.CustomLabel();
            this.btnRemove = new Burners.Widgets.CustomButton();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(180, 40);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnRemove
            // 
            this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(40, 40);
            this.btnRemove.Text = "X";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // ShortcutItem
            // 
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnRemove);
            this.Name = "ShortcutItem";
            this.Size = new System.Drawing.Size(500, 40);
            this.ResumeLayout(false);
        }
    }
}
