namespace Burners.UI.Dialogs
{
    partial class RecalculateCostsDialog
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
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

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecalculateCostsDialog));
            this.lblInfo = new Burners.Widgets.CustomLabel();
            this.btnSelectDates = new Burners.Widgets.CustomButton();
            this.lblDisclaimer = new Burners.Widgets.CustomLabel();
            this.btnRecalculate = new Burners.Widgets.CustomButton();
            this.btnSelectHeats = new Burners.Widgets.CustomButton();
            this.btnClose = new Burners.Widgets.CustomButton();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // btnSelectDates
            // 
            resources.ApplyResources(this.btnSelectDates, "btnSelectDates");
            this.btnSelectDates.Name = "btnSelectDates";
            this.btnSelectDates.VisualStyle = Burners.Widgets.ButtonStyle.Blue_Medium;
            this.btnSelectDates.Click += new System.EventHandler(this.btnSelectDates_Click);
            // 
            // lblDisclaimer
            // 
            resources.ApplyResources(this.lblDisclaimer, "lblDisclaimer");
            this.lblDisclaimer.ForeColor = System.Drawing.Color.Brown;
            this.lblDisclaimer.Name = "lblDisclaimer";
            // 
            // btnRecalculate
            // 
            resources.ApplyResources(this.btnRecalculate, "btnRecalculate");
            this.btnRecalculate.Name = "btnRecalculate";
            this.btnRecalculate.VisualStyle = Burners.Widgets.ButtonStyle.Green;
            this.btnRecalculate.Click += new System.EventHandler(this.btnRecalculate_Click);
            // 
            // btnSelectHeats
            // 
            resources.ApplyResources(this.btnSelectHeats, "btnSelectHeats");
            this.btnSelectHeats.Name = "btnSelectHeats";
            this.btnSelectHeats.VisualStyle = Burners.Widgets.ButtonStyle.Blue_Medium;
            this.btnSelectHeats.Click += new System.EventHandler(this.btnSelectHeats_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.VisualStyle = Burners.Widgets.ButtonStyle.Red;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // RecalculateCostsDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnClose;
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelectHeats);
            this.Controls.Add(this.btnRecalculate);
            this.Controls.Add(this.lblDisclaimer);
            this.Controls.Add(this.btnSelectDates);
            this.Controls.Add(this.lblInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "RecalculateCostsDialog";
            this.ResumeLayout(false);

        }

        #endregion

        private Widgets.CustomLabel lblInfo;
        private Widgets.CustomButton btnSelectDates;
        private Widgets.CustomLabel lblDisclaimer;
        private Widgets.CustomButton btnRecalculate;
        private Widgets.CustomButton btnSelectHeats;
        private Widgets.CustomButton btnClose;
    }
}
