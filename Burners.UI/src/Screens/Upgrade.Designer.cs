namespace Burners.UI.Screens {
	partial class Upgrade {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private Burners.Widgets.CustomGroupBox pnlUpgrade;

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private Burners.Widgets.CustomButton btnUpgradeFilePath;
		private Burners.Widgets.CustomButton btnUpgrade;
		private Burners.Widgets.CustomLabel lblUpgrade;
		private Burners.Widgets.Data.StringDisplay dplyUpgradeFilePath;
		private System.Windows.Forms.OpenFileDialog dlgOpenFile;
		private System.Windows.Forms.ToolTip toolTip;

		private Burners.Widgets.Data.DataHolder dhAccessPrivilege;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Upgrade));
			this.pnlUpgrade = new Burners.Widgets.CustomGroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.btnUpgradeFilePath = new Burners.Widgets.CustomButton();
			this.btnUpgrade = new Burners.Widgets.CustomButton();
			this.lblUpgrade = new Burners.Widgets.CustomLabel();
			this.dplyUpgradeFilePath = new Burners.Widgets.Data.StringDisplay();
			this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.dhAccessPrivilege = new Burners.Widgets.Data.DataHolder(this.components);
			this.pnlUpgrade.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlUpgrade
			// 
			resources.ApplyResources(this.pnlUpgrade, "pnlUpgrade");
			this.pnlUpgrade.Controls.Add(this.tableLayoutPanel1);
			this.pnlUpgrade.Controls.Add(this.dplyUpgradeFilePath);
			this.pnlUpgrade.Name = "pnlUpgrade";
			this.toolTip.SetToolTip(this.pnlUpgrade, resources.GetString("pnlUpgrade.ToolTip"));
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.btnUpgradeFilePath, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnUpgrade, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lblUpgrade, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.toolTip.SetToolTip(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.ToolTip"));
			// 
			// btnUpgradeFilePath
			// 
			resources.ApplyResources(this.btnUpgradeFilePath, "btnUpgradeFilePath");
			this.btnUpgradeFilePath.Name = "btnUpgradeFilePath";
			this.toolTip.SetToolTip(this.btnUpgradeFilePath, resources.GetString("btnUpgradeFilePath.ToolTip"));
			this.btnUpgradeFilePath.Click += new System.EventHandler(this.btnUpgradeFilePath_Click);
			// 
			// btnUpgrade
			// 
			resources.ApplyResources(this.btnUpgrade, "btnUpgrade");
			this.tableLayoutPanel1.SetColumnSpan(this.btnUpgrade, 2);
			this.btnUpgrade.Name = "btnUpgrade";
			this.toolTip.SetToolTip(this.btnUpgrade, resources.GetString("btnUpgrade.ToolTip"));
			this.btnUpgrade.VisualStyle = Burners.Widgets.ButtonStyle.Style1;
			this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
			// 
			// lblUpgrade
			// 
			resources.ApplyResources(this.lblUpgrade, "lblUpgrade");
			this.lblUpgrade.BackColor2 = System.Drawing.Color.White;
			this.lblUpgrade.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblUpgrade.Name = "lblUpgrade";
			this.toolTip.SetToolTip(this.lblUpgrade, resources.GetString("lblUpgrade.ToolTip"));
			// 
			// dplyUpgradeFilePath
			// 
			resources.ApplyResources(this.dplyUpgradeFilePath, "dplyUpgradeFilePath");
			this.dplyUpgradeFilePath.Name = "dplyUpgradeFilePath";
			// 
			// dlgOpenFile
			// 
			resources.ApplyResources(this.dlgOpenFile, "dlgOpenFile");
			// 
			// dhAccessPrivilege
			// 
			this.dhAccessPrivilege.DataSourcePath = "Access.Privilege";
			this.dhAccessPrivilege.ValueChanged += new System.EventHandler(this.dhAccessPrivilege_ValueChanged);
			// 
			// Upgrade
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.pnlUpgrade);
			this.Name = "Upgrade";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Controls.SetChildIndex(this.pnlUpgrade, 0);
			this.pnlUpgrade.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
