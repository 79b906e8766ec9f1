namespace Burners.UI.Compounds {
    partial class PhisicalVariablesGroup {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnlGroup = new Burners.Widgets.CustomGroupBox();
            this.pnlVariables = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlGroup
            // 
            this.pnlGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGroup.Controls.Add(this.pnlVariables);
            this.pnlGroup.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlGroup.Location = new System.Drawing.Point(1, 0);
            this.pnlGroup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pnlGroup.Name = "pnlGroup";
            this.pnlGroup.Size = new System.Drawing.Size(158, 25);
            this.pnlGroup.TabIndex = 0;
            this.pnlGroup.Title = "Group Title";
            this.pnlGroup.TitleHeight = 22;
            // 
            // pnlVariables
            // 
            this.pnlVariables.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVariables.Location = new System.Drawing.Point(2, 24);
            this.pnlVariables.Name = "pnlVariables";
            this.pnlVariables.Size = new System.Drawing.Size(154, 0);
            this.pnlVariables.TabIndex = 0;
            // 
            // PhisicalVariablesGroup
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnlGroup);
            this.Name = "PhisicalVariablesGroup";
            this.Size = new System.Drawing.Size(160, 25);
            this.pnlGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Burners.Widgets.CustomGroupBox pnlGroup;
        private System.Windows.Forms.FlowLayoutPanel pnlVariables;
    }
}
