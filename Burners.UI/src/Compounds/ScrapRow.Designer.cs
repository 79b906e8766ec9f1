namespace Burners.UI.Compounds
{
    partial class ScrapRow
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblType = new Burners.Widgets.CustomLabel();
            this.dplyWeight = new Burners.Widgets.Data.NumericDisplay();
            this.lblPct = new Burners.Widgets.CustomLabel();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblType.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblType.Size = new System.Drawing.Size(190, 22);
            this.lblType.TabIndex = 25;
            this.lblType.Text = "None";
            this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dplyWeight
            // 
            this.dplyWeight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dplyWeight.FontSize = 9F;
            this.dplyWeight.Location = new System.Drawing.Point(200, 0);
            this.dplyWeight.Name = "dplyWeight";
            this.dplyWeight.NumberColor = System.Drawing.Color.DarkGreen;
            this.dplyWeight.Size = new System.Drawing.Size(75, 22);
            this.dplyWeight.TabIndex = 44;
            this.dplyWeight.Text = "numericDisplay1";
            // 
            // lblPct
            // 
            this.lblPct.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPct.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblPct.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPct.Location = new System.Drawing.Point(281, 0);
            this.lblPct.Name = "lblPct";
            this.lblPct.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.lblPct.Size = new System.Drawing.Size(56, 22);
            this.lblPct.TabIndex = 45;
            this.lblPct.Text = "0.0";
            // 
            // ScrapRow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.lblPct);
            this.Controls.Add(this.dplyWeight);
            this.Controls.Add(this.lblType);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "ScrapRow";
            this.Size = new System.Drawing.Size(340, 22);
            this.ResumeLayout(false);

        }

        #endregion

        private Widgets.CustomLabel lblType;
        private Widgets.Data.NumericDisplay dplyWeight;
        private Widgets.CustomLabel lblPct;
    }
}
