using System;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.UI.Compounds.Infrastructure
{
	public partial class ConditionsPanel
	{
		#region Components

		System.ComponentModel.IContainer components;

        private Burners.Widgets.CustomButton btnAdd;
        private FlowLayoutPanel pnlBtns;
        private FlowLayoutPanel pnlConditions;
        private FlowLayoutPanel pnlOperators;
        private FlowLayoutPanel pnlLeftParentesis;
        private FlowLayoutPanel pnlRightParentesis;
        private TableLayoutPanel pnlRoot;
        private Panel panel1;
		private TextBox lblExpression;
		private Panel pnlSigmaFilter;
		private Burners.Widgets.CustomComboBox cmbVariables;
		private Label lbl3SigmaFilter;


		#endregion


		#region Private methods

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion


		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConditionsPanel));
            this.pnlRoot = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlConditions = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlOperators = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlRightParentesis = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLeftParentesis = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblExpression = new System.Windows.Forms.TextBox();
            this.btnAdd = new Burners.Widgets.CustomButton();
            this.pnlSigmaFilter = new System.Windows.Forms.Panel();
            this.lbl3SigmaFilter = new System.Windows.Forms.Label();
            this.cmbVariables = new Burners.Widgets.CustomComboBox();
            this.pnlRoot.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlSigmaFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            resources.ApplyResources(this.pnlRoot, "pnlRoot");
            this.pnlRoot.Controls.Add(this.pnlBtns, 4, 0);
            this.pnlRoot.Controls.Add(this.pnlConditions, 1, 0);
            this.pnlRoot.Controls.Add(this.pnlOperators, 3, 0);
            this.pnlRoot.Controls.Add(this.pnlRightParentesis, 2, 0);
            this.pnlRoot.Controls.Add(this.pnlLeftParentesis, 0, 0);
            this.pnlRoot.Name = "pnlRoot";
            // 
            // pnlBtns
            // 
            resources.ApplyResources(this.pnlBtns, "pnlBtns");
            this.pnlBtns.Name = "pnlBtns";
            // 
            // pnlConditions
            // 
            resources.ApplyResources(this.pnlConditions, "pnlConditions");
            this.pnlConditions.BackColor = System.Drawing.SystemColors.Control;
            this.pnlConditions.Name = "pnlConditions";
            // 
            // pnlOperators
            // 
            resources.ApplyResources(this.pnlOperators, "pnlOperators");
            this.pnlOperators.Name = "pnlOperators";
            // 
            // pnlRightParentesis
            // 
            resources.ApplyResources(this.pnlRightParentesis, "pnlRightParentesis");
            this.pnlRightParentesis.Name = "pnlRightParentesis";
            // 
            // pnlLeftParentesis
            // 
            resources.ApplyResources(this.pnlLeftParentesis, "pnlLeftParentesis");
            this.pnlLeftParentesis.Name = "pnlLeftParentesis";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblExpression);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Name = "panel1";
            // 
            // lblExpression
            // 
            this.lblExpression.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblExpression, "lblExpression");
            this.lblExpression.Name = "lblExpression";
            this.lblExpression.ReadOnly = true;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.VisualStyle = Burners.Widgets.ButtonStyle.GreenButton;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlSigmaFilter
            // 
            this.pnlSigmaFilter.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlSigmaFilter.Controls.Add(this.lbl3SigmaFilter);
            this.pnlSigmaFilter.Controls.Add(this.cmbVariables);
            resources.ApplyResources(this.pnlSigmaFilter, "pnlSigmaFilter");
            this.pnlSigmaFilter.Name = "pnlSigmaFilter";
            // 
            // lbl3SigmaFilter
            // 
            resources.ApplyResources(this.lbl3SigmaFilter, "lbl3SigmaFilter");
            this.lbl3SigmaFilter.BackColor = System.Drawing.Color.Transparent;
            this.lbl3SigmaFilter.ForeColor = System.Drawing.Color.Black;
            this.lbl3SigmaFilter.Name = "lbl3SigmaFilter";
            // 
            // cmbVariables
            // 
            this.cmbVariables.BackColor = System.Drawing.Color.Navy;
            this.cmbVariables.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.cmbVariables, "cmbVariables");
            this.cmbVariables.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbVariables.DropDownHeight = 100;
            this.cmbVariables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVariables.DropDownWidth = 100;
            this.cmbVariables.ForeColor = System.Drawing.Color.White;
            this.cmbVariables.Name = "cmbVariables";
            // 
            // ConditionsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlRoot);
            this.Controls.Add(this.pnlSigmaFilter);
            this.Controls.Add(this.panel1);
            this.Name = "ConditionsPanel";
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlSigmaFilter.ResumeLayout(false);
            this.pnlSigmaFilter.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
