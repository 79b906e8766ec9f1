/*
 * A list entry for one saved analysis profile, built from a Composite. The constructor fills the
 * two labels from the model's Properties and, when a "Thumb" Binary with bytes is present, decodes
 * it into the picture box. A click on the control, its picture or either label raises
 * ItemSelected, and the delete button raises ItemDeleted. The owner handles both events and reads
 * Model to know which profile is meant.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Burners.Widgets;
using Kernel.Message;

namespace Burners.UI.Compounds.ProfileAnalysis
{
    /// <summary>
    /// One saved analysis profile in the open/save lists: its thumbnail, name and description.
    /// A click on it selects it (ItemSelected), the delete button asks to remove it (ItemDeleted).
    /// </summary>
    public class AnalysisProfileItem : UserControl
    {
        private PictureBox picThumb;
        private Label lblName;
        private Label lblDescription;
        private CustomButton btnDelete;

        public event EventHandler ItemSelected;
        public event EventHandler ItemDeleted;

        public AnalysisProfileItem(Composite model)
        {
            InitializeComponent();
            Model = model;
            // A missing key gives an empty label, and a present value that is not a string makes
            // the cast throw.
            lblName.Text = model.Properties.ContainsKey("ProfileName") ? (string)model.Properties["ProfileName"] : string.Empty;
            lblDescription.Text = model.Properties.ContainsKey("Description") ? (string)model.Properties["Description"] : string.Empty;
            // The thumbnail is a child of the composite itself, not a property, and a child of
            // another type becomes null through as.
            Binary thumb = model.ContainsKey("Thumb") ? model["Thumb"] as Binary : null;
            if (thumb != null && thumb.Memory != null)
            {
                picThumb.Image = Image.FromStream(new MemoryStream(thumb.Memory));
            }
        }

        /// <summary>
        /// The profile as listed (its "FileName" and "ProfileName" name it on the server).
        /// </summary>
        public Composite Model { get; private set; }

        private void Item_Click(object sender, EventArgs e)
        {
            if (ItemSelected != null) { ItemSelected(this, EventArgs.Empty); }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (ItemDeleted != null) { ItemDeleted(this, EventArgs.Empty); }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisProfileItem));
            this.picThumb = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnDelete = new Burners.Widgets.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).BeginInit();
            this.SuspendLayout();
            // 
            // picThumb
            // 
            resources.ApplyResources(this.picThumb, "picThumb");
            this.picThumb.Name = "picThumb";
            this.picThumb.TabStop = false;
            this.picThumb.Click += new System.EventHandler(this.Item_Click);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.lblName.Click += new System.EventHandler(this.Item_Click);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Click += new System.EventHandler(this.Item_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // AnalysisProfileItem
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.picThumb);
            this.Name = "AnalysisProfileItem";
            this.Click += new System.EventHandler(this.Item_Click);
            ((System.ComponentModel.ISupportInitialize)(this.picThumb)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
