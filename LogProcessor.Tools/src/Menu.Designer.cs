namespace LogProcessor.Tools
{
    partial class Menu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnPartial = new System.Windows.Forms.Button();
            this.ptnFull = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnPartial
            // 
            this.btnPartial.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPartial.Location = new System.Drawing.Point(33, 23);
            this.btnPartial.Name = "btnPartial";
            this.btnPartial.Size = new System.Drawing.Size(100, 32);
            this.btnPartial.TabIndex = 0;
            this.btnPartial.Text = "Partial";
            this.toolTip.SetToolTip(this.btnPartial, "Create/Edit Configuration file for append columns (only)");
            this.btnPartial.UseVisualStyleBackColor = true;
            this.btnPartial.Click += new System.EventHandler(this.btnPartial_Click);
            // 
            // ptnFull
            // 
            this.ptnFull.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ptnFull.Location = new System.Drawing.Point(33, 61);
            this.ptnFull.Name = "ptnFull";
            this.ptnFull.Size = new System.Drawing.Size(100, 32);
            this.ptnFull.TabIndex = 1;
            this.ptnFull.Text = "Full";
            this.toolTip.SetToolTip(this.ptnFull, "Create/Edit Configuration file for append and aggregate columns");
            this.ptnFull.UseVisualStyleBackColor = true;
            this.ptnFull.Click += new System.EventHandler(this.ptnFull_Click);
            // 
            // Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(166, 107);
            this.Controls.Add(this.ptnFull);
            this.Controls.Add(this.btnPartial);
            this.Name = "Menu";
            this.Text = "Menu";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnPartial;
        private System.Windows.Forms.Button ptnFull;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
