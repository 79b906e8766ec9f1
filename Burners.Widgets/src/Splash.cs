/*
 * Borderless start-up form that shows a loading message, a progress bar, version strings and a
 * licensee name while the caller does its start-up work. Each setter refreshes its control at once
 * so the change is painted immediately. The Cancel button only raises the Stopped flag, which the
 * caller has to poll.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Burners.Widgets
{
	public class Splash : Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label7;
		private CustomPanel pnlSplash;
		private System.Windows.Forms.Label lblSynoLio;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Label lblLoadingMsg;
		private BevelControl bevelControl1;
		private System.Windows.Forms.Label lblCompanyLicensed;
		private System.Windows.Forms.Label lblLiensedTo;
		private System.Windows.Forms.Label lblFirmwareVersion;
		private System.Windows.Forms.Label lblHmiVersion;
		private System.Windows.Forms.PictureBox AMILogo;
		private CustomButton btnCancel;

		private bool _stopped = false;
		public bool Stopped 
		{
			get { return this._stopped; }
			set { this._stopped = value; }
		}
		public Splash()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The version and licensee labels start empty until the matching setter is called.
			this.lblHmiVersion.Text = "";
			this.lblFirmwareVersion.Text = "";
			this.lblCompanyLicensed.Text = "";
		}

		public void SetLoadingMessage(string message)
		{
			lblLoadingMsg.Text = message;
			lblLoadingMsg.Refresh();
		}
		public void SetProgressBarValue(int value)
		{
			// A value outside the bar's Minimum to Maximum range throws
			// ArgumentOutOfRangeException.
			this.progressBar1.Value = value;
			this.progressBar1.Refresh();
		}
		
		public void SetHmiVersion(string version)
		{
			// The fixed prefix is prepended here, so callers pass only the version text.
			this.lblHmiVersion.Text = "HMI Version: " + version;
			this.lblHmiVersion.Refresh();
		}
		public void SetFirmwareVersion(string version)
		{
			this.lblFirmwareVersion.Text = "Firmware Version: " + version;
			this.lblFirmwareVersion.Refresh();
		}
		public void SetLicensedCompany(string companyName)
		{
			// Showing the caption label and filling in the name happen together, each refreshed
			// right away.
			this.lblLiensedTo.Show();
			this.lblLiensedTo.Refresh();
			this.lblCompanyLicensed.Text = companyName;
			this.lblCompanyLicensed.Refresh();
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Nothing else happens on cancel here; stopping the loading is up to whoever reads
			// Stopped.
			this._stopped = true;
		}
		
		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
			this.pnlSplash = new CustomPanel();
			this.btnCancel = new CustomButton();
			this.lblFirmwareVersion = new System.Windows.Forms.Label();
			this.lblHmiVersion = new System.Windows.Forms.Label();
			this.lblCompanyLicensed = new System.Windows.Forms.Label();
			this.lblLiensedTo = new System.Windows.Forms.Label();
			this.lblSynoLio = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.lblLoadingMsg = new System.Windows.Forms.Label();
			this.bevelControl1 = new BevelControl();
			this.AMILogo = new System.Windows.Forms.PictureBox();
			this.label42 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.pnlSplash.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AMILogo)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlSplash
			// 
			this.pnlSplash.BackColor2 = System.Drawing.Color.SteelBlue;
			this.pnlSplash.BorderColor = System.Drawing.Color.Black;
			this.pnlSplash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSplash.Controls.Add(this.btnCancel);
			this.pnlSplash.Controls.Add(this.lblFirmwareVersion);
			this.pnlSplash.Controls.Add(this.lblHmiVersion);
			this.pnlSplash.Controls.Add(this.lblCompanyLicensed);
			this.pnlSplash.Controls.Add(this.lblLiensedTo);
			this.pnlSplash.Controls.Add(this.lblSynoLio);
			this.pnlSplash.Controls.Add(this.progressBar1);
			this.pnlSplash.Controls.Add(this.lblLoadingMsg);
			this.pnlSplash.Controls.Add(this.bevelControl1);
			this.pnlSplash.Controls.Add(this.AMILogo);
			this.pnlSplash.Controls.Add(this.label42);
			this.pnlSplash.Controls.Add(this.label7);
			resources.ApplyResources(this.pnlSplash, "pnlSplash");
			this.pnlSplash.Name = "pnlSplash";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.VisualStyle = ButtonStyle.Action2;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblFirmwareVersion
			// 
			resources.ApplyResources(this.lblFirmwareVersion, "lblFirmwareVersion");
			this.lblFirmwareVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblFirmwareVersion.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(70)), ((System.Byte)(70)), ((System.Byte)(70)));
			this.lblFirmwareVersion.Name = "lblFirmwareVersion";
			// 
			// lblHmiVersion
			// 
			resources.ApplyResources(this.lblHmiVersion, "lblHmiVersion");
			this.lblHmiVersion.BackColor = System.Drawing.Color.Transparent;
			this.lblHmiVersion.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(70)), ((System.Byte)(70)), ((System.Byte)(70)));
			this.lblHmiVersion.Name = "lblHmiVersion";
			// 
			// lblCompanyLicensed
			// 
			this.lblCompanyLicensed.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblCompanyLicensed, "lblCompanyLicensed");
			this.lblCompanyLicensed.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(70)), ((System.Byte)(70)), ((System.Byte)(70)));
			this.lblCompanyLicensed.Name = "lblCompanyLicensed";
			// 
			// lblLiensedTo
			// 
			resources.ApplyResources(this.lblLiensedTo, "lblLiensedTo");
			this.lblLiensedTo.BackColor = System.Drawing.Color.Transparent;
			this.lblLiensedTo.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(70)), ((System.Byte)(70)), ((System.Byte)(70)));
			this.lblLiensedTo.Name = "lblLiensedTo";
			// 
			// lblSynoLio
			// 
			resources.ApplyResources(this.lblSynoLio, "lblSynoLio");
			this.lblSynoLio.BackColor = System.Drawing.Color.Transparent;
			this.lblSynoLio.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(70)), ((System.Byte)(70)), ((System.Byte)(70)));
			this.lblSynoLio.Name = "lblSynoLio";
			// 
			// progressBar1
			// 
			resources.ApplyResources(this.progressBar1, "progressBar1");
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Value = 10;
			// 
			// lblLoadingMsg
			// 
			this.lblLoadingMsg.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.lblLoadingMsg, "lblLoadingMsg");
			this.lblLoadingMsg.Name = "lblLoadingMsg";
			// 
			// bevelControl1
			// 
			this.bevelControl1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.bevelControl1, "bevelControl1");
			this.bevelControl1.Name = "bevelControl1";
			// 
			// AMILogo
			// 
			this.AMILogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.AMILogo.Image = global::Burners.Widgets.Properties.Resources.LogoSYNOLIO_2009;
			resources.ApplyResources(this.AMILogo, "AMILogo");
			this.AMILogo.Name = "AMILogo";
			this.AMILogo.TabStop = false;
			// 
			// label42
			// 
			resources.ApplyResources(this.label42, "label42");
			this.label42.BackColor = System.Drawing.Color.Transparent;
			this.label42.ForeColor = System.Drawing.Color.Black;
			this.label42.Name = "label42";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(70)), ((System.Byte)(70)), ((System.Byte)(70)));
			this.label7.Name = "label7";
			// 
			// Splash
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.pnlSplash);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Splash";
			this.pnlSplash.ResumeLayout(false);
			this.pnlSplash.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AMILogo)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
