namespace Burners.UI.Compounds
{
    partial class CustomTimeLine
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomTimeLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.MinimumSize = new System.Drawing.Size(150, 40);
            this.Name = "CustomTimeLine";
            this.Size = new System.Drawing.Size(150, 40);
            this.SizeChanged += new System.EventHandler(this.TimeLineDisplay_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimeLineDisplay_Paint);
            this.ResumeLayout(false);
        }
    }
}
