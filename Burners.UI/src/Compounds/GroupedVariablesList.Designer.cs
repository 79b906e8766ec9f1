namespace Burners.UI.Compounds {
    partial class GroupedVariablesList {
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
            this.lstVariables = new System.Windows.Forms.ListView();
            this.colVariable = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lstVariables
            // 
            this.lstVariables.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colVariable});
            this.lstVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstVariables.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstVariables.FullRowSelect = true;
            this.lstVariables.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstVariables.HideSelection = false;
            this.lstVariables.Location = new System.Drawing.Point(0, 0);
            this.lstVariables.MultiSelect = false;
            this.lstVariables.Name = "lstVariables";
            this.lstVariables.Size = new System.Drawing.Size(200, 300);
            this.lstVariables.TabIndex = 0;
            this.lstVariables.UseCompatibleStateImageBehavior = false;
            this.lstVariables.View = System.Windows.Forms.View.Details;
            this.lstVariables.ItemActivate += new System.EventHandler(this.lstVariables_ItemActivate);
            this.lstVariables.Resize += new System.EventHandler(this.lstVariables_Resize);
            // 
            // colVariable
            // 
            this.colVariable.Width = 200;
            // 
            // GroupedVariablesList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.lstVariables);
            this.Name = "GroupedVariablesList";
            this.Size = new System.Drawing.Size(200, 300);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstVariables;
        private System.Windows.Forms.ColumnHeader colVariable;
    }
}
