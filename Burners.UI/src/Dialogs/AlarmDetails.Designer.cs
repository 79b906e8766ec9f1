namespace Burners.UI.Dialogs
{
    partial class AlarmDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmDetails));
            this.lsvMessages = new System.Windows.Forms.ListView();
            this.colTimeStamp = new System.Windows.Forms.ColumnHeader();
            this.colPriority = new System.Windows.Forms.ColumnHeader();
            this.colSource = new System.Windows.Forms.ColumnHeader();
            this.colMessage = new System.Windows.Forms.ColumnHeader();
            this.btnClose = new Burners.Widgets.CustomButton();
            this.btnExport = new Burners.Widgets.CustomButton();
            this.btnRefresh = new Burners.Widgets.CustomButton();
            this.btnClear = new Burners.Widgets.CustomButton();
            this.btnClearAndRetrieve = new Burners.Widgets.CustomButton();
            this.SuspendLayout();
            // 
            // lsvMessages
            // 
            resources.ApplyResources(this.lsvMessages, "lsvMessages");
            this.lsvMessages.BackColor = System.Drawing.Color.Black;
            this.lsvMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsvMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTimeStamp,
            this.colPriority,
            this.colSource,
            this.colMessage});
            this.lsvMessages.ForeColor = System.Drawing.Color.Lime;
            this.lsvMessages.FullRowSelect = true;
            this.lsvMessages.HideSelection = false;
            this.lsvMessages.MultiSelect = false;
            this.lsvMessages.Name = "lsvMessages";
            this.lsvMessages.ShowItemToolTips = true;
            this.lsvMessages.UseCompatibleStateImageBehavior = false;
            this.lsvMessages.View = System.Windows.Forms.View.Details;
            this.lsvMessages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lsvMessages_ColumnClick);
            this.lsvMessages.Click += new System.EventHandler(this.lsvMessages_Click);
            // 
            // colTimeStamp
            // 
            resources.ApplyResources(this.colTimeStamp, "colTimeStamp");
            // 
            // colPriority
            // 
            resources.ApplyResources(this.colPriority, "colPriority");
            // 
            // colSource
            // 
            resources.ApplyResources(this.colSource, "colSource");
            // 
            // colMessage
            // 
            resources.ApplyResources(this.colMessage, "colMessage");
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.Secondary;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ButtonType = Burners.Widgets.ButtonType.Export;
            this.btnExport.Name = "btnExport";
            this.btnExport.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClearAndRetrieve
            // 
            resources.ApplyResources(this.btnClearAndRetrieve, "btnClearAndRetrieve");
            this.btnClearAndRetrieve.Name = "btnClearAndRetrieve";
            this.btnClearAndRetrieve.VisualStyle = Burners.Widgets.ButtonStyle.Primary;
            this.btnClearAndRetrieve.Click += new System.EventHandler(this.btnClearAndRetrieve_Click);
            // 
            // AlarmDetails
            // 
            this.AcceptButton = this.btnExport;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.CancelButton = this.btnClose;
            this.Controls.Add(this.btnClearAndRetrieve);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lsvMessages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AlarmDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AlarmDetails_Load);
            this.Click += new System.EventHandler(this.AlarmDetails_Click);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lsvMessages;
        private System.Windows.Forms.ColumnHeader colTimeStamp;
        private System.Windows.Forms.ColumnHeader colPriority;
        private System.Windows.Forms.ColumnHeader colSource;
        private System.Windows.Forms.ColumnHeader colMessage;
        private Burners.Widgets.CustomButton btnClose;
        private Burners.Widgets.CustomButton btnExport;
        private Burners.Widgets.CustomButton btnRefresh;
        private Burners.Widgets.CustomButton btnClear;
        private Burners.Widgets.CustomButton btnClearAndRetrieve;
    }
}
