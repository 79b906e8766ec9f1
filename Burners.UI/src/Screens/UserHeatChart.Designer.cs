namespace Burners.UI.Screens {
	partial class UserHeatChart {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Timer _trendsTimeout = new System.Windows.Forms.Timer();
		private Burners.Widgets.WorkingStateControl _wscTrends = new Burners.Widgets.WorkingStateControl();
		private Burners.UI.Compounds.CustomChartControl _trendsChart;
		private System.Windows.Forms.Timer _tmrUpdateHeatChart = new System.Windows.Forms.Timer();
		private Burners.LogPackage.IVarsManager _varsManager;
		private Burners.Data.Entities.SerieCollection _series;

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
			this.pnlRoot = new System.Windows.Forms.Panel();
			this.pnlGraph = new System.Windows.Forms.Panel();
			this.bwrHeats = new Burners.UI.Compounds.TimeLineHeatsEventsBrowser();
			Burners.UI.Model.HeatSheetsLoader heatSheetsLoader1 = new Burners.UI.Model.HeatSheetsLoader();
			this.pnlRoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlRoot
			// 
			this.pnlRoot.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlRoot.Controls.Add(this.pnlGraph);
			this.pnlRoot.Controls.Add(this.bwrHeats);
			this.pnlRoot.Location = new System.Drawing.Point(1, 40);
			this.pnlRoot.Name = "pnlRoot";
			this.pnlRoot.Padding = new System.Windows.Forms.Padding(1);
			this.pnlRoot.Size = new System.Drawing.Size(1270, 899);
			this.pnlRoot.TabIndex = 1;
			// 
			// pnlGraph
			// 
			this.pnlGraph.BackColor = System.Drawing.Color.DarkGray;
			this.pnlGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlGraph.Location = new System.Drawing.Point(1, 101);
			this.pnlGraph.Name = "pnlGraph";
			this.pnlGraph.Padding = new System.Windows.Forms.Padding(1);
			this.pnlGraph.Size = new System.Drawing.Size(1268, 797);
			this.pnlGraph.TabIndex = 1;
			// 
			// bwrHeats
			// 
			this.bwrHeats.BackColor = System.Drawing.Color.White;
			this.bwrHeats.Dock = System.Windows.Forms.DockStyle.Top;
			this.bwrHeats.HeatSheetsLoader = heatSheetsLoader1;
			this.bwrHeats.IsCurrentHeatFollowing = false;
			this.bwrHeats.Location = new System.Drawing.Point(1, 1);
			this.bwrHeats.Name = "bwrHeats";
			this.bwrHeats.Size = new System.Drawing.Size(1268, 100);
			this.bwrHeats.TabIndex = 0;
			// 
			// UserHeatChart
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Size = new System.Drawing.Size(1272, 940);
			this.Controls.Add(this.pnlRoot);
			this.Name = "UserHeatChart";
			this.Padding = new System.Windows.Forms.Padding(1, 40, 1, 1);
			this.Path = "";
			this.Controls.SetChildIndex(this.pnlRoot, 0);
			this.pnlRoot.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Panel pnlRoot;
		private Burners.UI.Compounds.TimeLineHeatsEventsBrowser bwrHeats;
		private System.Windows.Forms.Panel pnlGraph;

		#endregion
	}
}
