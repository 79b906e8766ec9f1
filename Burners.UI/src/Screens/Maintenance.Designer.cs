using Burners.UI.Compounds;
using Burners.Widgets;
using System.ComponentModel;

namespace Burners.UI.Screens
{
    partial class Maintenance
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be deleted, otherwise false.</param>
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Maintenance));
            this.packageGridView1 = new PackageGridView();
            this.customGroupBox1 = new CustomGroupBox();
            this.customGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // packageGridView1
            // 
            resources.ApplyResources(this.packageGridView1, "packageGridView1");
            this.packageGridView1.Name = "packageGridView1";
            // 
            // customGroupBox1
            // 
            this.customGroupBox1.Controls.Add(this.packageGridView1);
            resources.ApplyResources(this.customGroupBox1, "customGroupBox1");
            this.customGroupBox1.Name = "customGroupBox1";
            // 
            // Maintenance
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.customGroupBox1);
            this.Name = "Maintenance";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.customGroupBox1, 0);
            this.customGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private PackageGridView packageGridView1;
        private CustomGroupBox customGroupBox1;
    }
}
