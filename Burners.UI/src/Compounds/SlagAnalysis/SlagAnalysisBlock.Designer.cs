using System.Windows.Forms;
using Burners.Widgets;

namespace Burners.UI.Compounds.SlagAnalysis
{
	partial class SlagAnalysisBlock
	{
		/// <summary> 
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Composant Concepteur

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SlagAnalysisBlock));
			this.pnlSlagAnalysisMain = new System.Windows.Forms.Panel();
			this.pnlLabels = new System.Windows.Forms.Panel();
			this.lblSlagB3 = new CustomLabel();
			this.lblSlagEnergy = new CustomLabel();
			this.lblSlagMgOSat = new CustomLabel();
			this.lblSlagQuality = new CustomLabel();
			this.lblSlagMgoSatDiff = new CustomLabel();
			this.lblIronLosses = new CustomLabel();
			this.lblSlagFeOMnO = new CustomLabel();
			this.pnlTarget = new System.Windows.Forms.Panel();
			this.dplySlagEnergyTarget = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagQualityTarget = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagFeOMnOTarget = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagB3Target = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagMgoSatDiffTarget = new Burners.Widgets.Data.NumericDisplay();
			this.lblSlagTarget = new CustomLabel();
			this.pnlEstim = new System.Windows.Forms.Panel();
			this.dplySlagFeOMnOEstim = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagMgoSatDiffActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagMgOSatActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyIronLossesActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagB3Actual = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagQualityActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagEnergyActual = new Burners.Widgets.Data.NumericDisplay();
			this.lblSlagEstim = new CustomLabel();
			this.pnlSample = new System.Windows.Forms.Panel();
			this.dplySlagMgoSatDiffSample = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagMgOSatSample = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagFeOMnOSample = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagB3Sample = new Burners.Widgets.Data.NumericDisplay();
			this.dplyIronLossesSample = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagQualitySample = new Burners.Widgets.Data.NumericDisplay();
			this.dplySlagEnergySample = new Burners.Widgets.Data.NumericDisplay();
			this.lblSlagSample = new CustomLabel();
			this.pnlUnits = new System.Windows.Forms.Panel();
			this.lblSlagMgoSatDiffUnits = new CustomLabel();
			this.lblSlagMgOSatUnits = new CustomLabel();
			this.lblSlagFeOMnOUnits = new CustomLabel();
			this.lblIronLossesUnits = new CustomLabel();
			this.lblSlagQualityUnits = new CustomLabel();
			this.lblSlagEnergyUnits = new CustomLabel();
			this.pnlRecommReal = new System.Windows.Forms.Panel();
			this.bevelControl2 = new Burners.Widgets.BevelControl();
			this.bevelControl1 = new Burners.Widgets.BevelControl();
			this.pnlRecomm = new System.Windows.Forms.Panel();
			this.dplyMagnesiteChargedRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyMagnesiteTopFeedRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyMagnesiteInjectedRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyMegnesiteBucketRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyLimeChargedRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyLimeTopFeedRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyLimeInjectedRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyLimeBucketRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyDoloChargedRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyDoloTopFeedRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.dplyDoloInjectedRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.customLabel5 = new CustomLabel();
			this.dplyDoloBucketRecomm = new Burners.Widgets.Data.NumericDisplay();
			this.lblMagnesite = new CustomLabel();
			this.lblMagnesiteTotal = new CustomLabel();
			this.lblMagnesiteTopFeed = new CustomLabel();
			this.lblMagnesiteInjected = new CustomLabel();
			this.lblMagnesiteBucket = new CustomLabel();
			this.lblLime = new CustomLabel();
			this.lblLimeTotal = new CustomLabel();
			this.lblLimeTopFeed = new CustomLabel();
			this.lblLimeInjected = new CustomLabel();
			this.lblLimeBucket = new CustomLabel();
			this.lblDolo = new CustomLabel();
			this.lblDoloTotal = new CustomLabel();
			this.lblDoloTopFeed = new CustomLabel();
			this.lblDoloInjected = new CustomLabel();
			this.lblDoloBucket = new CustomLabel();
			this.pnlActual = new System.Windows.Forms.Panel();
			this.dplyMagnesiteChargedActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyMagnesiteTopFeedActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyMagnesiteInjectedActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyMagnesiteBucketActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyLimeChargedActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyLimeTopFeedActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyLimeInjectedActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyLimeBucketActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyDoloChargedActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyDoloTopFeedActual = new Burners.Widgets.Data.NumericDisplay();
			this.dplyDoloInjectedActual = new Burners.Widgets.Data.NumericDisplay();
			this.customLabel20 = new CustomLabel();
			this.dplyDoloBucketActual = new Burners.Widgets.Data.NumericDisplay();
			this.pnlRecommRealUnits = new System.Windows.Forms.Panel();
			this.lblMagnesiteUnits = new CustomLabel();
			this.lblLimeUnits = new CustomLabel();
			this.lblDoloUnits = new CustomLabel();
			this.pnlRoot = new System.Windows.Forms.FlowLayoutPanel();
			this.bevelControl3 = new Burners.Widgets.BevelControl();
			this.pnlSlagAnalysisMain.SuspendLayout();
			this.pnlLabels.SuspendLayout();
			this.pnlTarget.SuspendLayout();
			this.pnlEstim.SuspendLayout();
			this.pnlSample.SuspendLayout();
			this.pnlUnits.SuspendLayout();
			this.pnlRecommReal.SuspendLayout();
			this.pnlRecomm.SuspendLayout();
			this.pnlActual.SuspendLayout();
			this.pnlRecommRealUnits.SuspendLayout();
			this.pnlRoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlSlagAnalysisMain
			// 
			resources.ApplyResources(this.pnlSlagAnalysisMain, "pnlSlagAnalysisMain");
			this.pnlSlagAnalysisMain.Controls.Add(this.pnlLabels);
			this.pnlSlagAnalysisMain.Controls.Add(this.pnlTarget);
			this.pnlSlagAnalysisMain.Controls.Add(this.pnlEstim);
			this.pnlSlagAnalysisMain.Controls.Add(this.pnlSample);
			this.pnlSlagAnalysisMain.Controls.Add(this.pnlUnits);
			this.pnlSlagAnalysisMain.Name = "pnlSlagAnalysisMain";
			// 
			// pnlLabels
			// 
			resources.ApplyResources(this.pnlLabels, "pnlLabels");
			this.pnlLabels.Controls.Add(this.lblSlagB3);
			this.pnlLabels.Controls.Add(this.lblSlagEnergy);
			this.pnlLabels.Controls.Add(this.lblSlagMgOSat);
			this.pnlLabels.Controls.Add(this.lblSlagQuality);
			this.pnlLabels.Controls.Add(this.lblSlagMgoSatDiff);
			this.pnlLabels.Controls.Add(this.lblIronLosses);
			this.pnlLabels.Controls.Add(this.lblSlagFeOMnO);
			this.pnlLabels.Name = "pnlLabels";
			// 
			// lblSlagB3
			// 
			resources.ApplyResources(this.lblSlagB3, "lblSlagB3");
			this.lblSlagB3.BackColor2 = System.Drawing.Color.White;
			this.lblSlagB3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagB3.Name = "lblSlagB3";
			// 
			// lblSlagEnergy
			// 
			resources.ApplyResources(this.lblSlagEnergy, "lblSlagEnergy");
			this.lblSlagEnergy.BackColor2 = System.Drawing.Color.White;
			this.lblSlagEnergy.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagEnergy.Name = "lblSlagEnergy";
			// 
			// lblSlagMgOSat
			// 
			resources.ApplyResources(this.lblSlagMgOSat, "lblSlagMgOSat");
			this.lblSlagMgOSat.BackColor2 = System.Drawing.Color.White;
			this.lblSlagMgOSat.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagMgOSat.Name = "lblSlagMgOSat";
			// 
			// lblSlagQuality
			// 
			resources.ApplyResources(this.lblSlagQuality, "lblSlagQuality");
			this.lblSlagQuality.BackColor2 = System.Drawing.Color.White;
			this.lblSlagQuality.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagQuality.Name = "lblSlagQuality";
			// 
			// lblSlagMgoSatDiff
			// 
			resources.ApplyResources(this.lblSlagMgoSatDiff, "lblSlagMgoSatDiff");
			this.lblSlagMgoSatDiff.BackColor2 = System.Drawing.Color.White;
			this.lblSlagMgoSatDiff.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagMgoSatDiff.Name = "lblSlagMgoSatDiff";
			// 
			// lblIronLosses
			// 
			resources.ApplyResources(this.lblIronLosses, "lblIronLosses");
			this.lblIronLosses.BackColor2 = System.Drawing.Color.White;
			this.lblIronLosses.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblIronLosses.Name = "lblIronLosses";
			// 
			// lblSlagFeOMnO
			// 
			resources.ApplyResources(this.lblSlagFeOMnO, "lblSlagFeOMnO");
			this.lblSlagFeOMnO.BackColor2 = System.Drawing.Color.White;
			this.lblSlagFeOMnO.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagFeOMnO.Name = "lblSlagFeOMnO";
			// 
			// pnlTarget
			// 
			resources.ApplyResources(this.pnlTarget, "pnlTarget");
			this.pnlTarget.Controls.Add(this.dplySlagEnergyTarget);
			this.pnlTarget.Controls.Add(this.dplySlagQualityTarget);
			this.pnlTarget.Controls.Add(this.dplySlagFeOMnOTarget);
			this.pnlTarget.Controls.Add(this.dplySlagB3Target);
			this.pnlTarget.Controls.Add(this.dplySlagMgoSatDiffTarget);
			this.pnlTarget.Controls.Add(this.lblSlagTarget);
			this.pnlTarget.Name = "pnlTarget";
			// 
			// dplySlagEnergyTarget
			// 
			resources.ApplyResources(this.dplySlagEnergyTarget, "dplySlagEnergyTarget");
			this.dplySlagEnergyTarget.DataSourcePath = "SlagAnalysis.SlagEnergyRecomm";
			this.dplySlagEnergyTarget.Format = "0.0";
			this.dplySlagEnergyTarget.Name = "dplySlagEnergyTarget";
			this.dplySlagEnergyTarget.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagQualityTarget
			// 
			resources.ApplyResources(this.dplySlagQualityTarget, "dplySlagQualityTarget");
			this.dplySlagQualityTarget.DataSourcePath = "SlagAnalysis.SlagRecomm";
			this.dplySlagQualityTarget.Format = "0.0";
			this.dplySlagQualityTarget.Name = "dplySlagQualityTarget";
			this.dplySlagQualityTarget.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagFeOMnOTarget
			// 
			resources.ApplyResources(this.dplySlagFeOMnOTarget, "dplySlagFeOMnOTarget");
			this.dplySlagFeOMnOTarget.DataSourcePath = "SlagAnalysis.FeOMnOTarget";
			this.dplySlagFeOMnOTarget.Format = "0.0";
			this.dplySlagFeOMnOTarget.Name = "dplySlagFeOMnOTarget";
			this.dplySlagFeOMnOTarget.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagB3Target
			// 
			resources.ApplyResources(this.dplySlagB3Target, "dplySlagB3Target");
			this.dplySlagB3Target.DataSourcePath = "SlagAnalysis.B3Target";
			this.dplySlagB3Target.Format = "0.0";
			this.dplySlagB3Target.Name = "dplySlagB3Target";
			this.dplySlagB3Target.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagMgoSatDiffTarget
			// 
			resources.ApplyResources(this.dplySlagMgoSatDiffTarget, "dplySlagMgoSatDiffTarget");
			this.dplySlagMgoSatDiffTarget.DataSourcePath = "SlagAnalysis.MgOSupSatTarget";
			this.dplySlagMgoSatDiffTarget.Format = "0.00";
			this.dplySlagMgoSatDiffTarget.Name = "dplySlagMgoSatDiffTarget";
			this.dplySlagMgoSatDiffTarget.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// lblSlagTarget
			// 
			resources.ApplyResources(this.lblSlagTarget, "lblSlagTarget");
			this.lblSlagTarget.BackColor2 = System.Drawing.Color.White;
			this.lblSlagTarget.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagTarget.Name = "lblSlagTarget";
			// 
			// pnlEstim
			// 
			resources.ApplyResources(this.pnlEstim, "pnlEstim");
			this.pnlEstim.Controls.Add(this.dplySlagFeOMnOEstim);
			this.pnlEstim.Controls.Add(this.dplySlagMgoSatDiffActual);
			this.pnlEstim.Controls.Add(this.dplySlagMgOSatActual);
			this.pnlEstim.Controls.Add(this.dplyIronLossesActual);
			this.pnlEstim.Controls.Add(this.dplySlagB3Actual);
			this.pnlEstim.Controls.Add(this.dplySlagQualityActual);
			this.pnlEstim.Controls.Add(this.dplySlagEnergyActual);
			this.pnlEstim.Controls.Add(this.lblSlagEstim);
			this.pnlEstim.Name = "pnlEstim";
			// 
			// dplySlagFeOMnOEstim
			// 
			resources.ApplyResources(this.dplySlagFeOMnOEstim, "dplySlagFeOMnOEstim");
			this.dplySlagFeOMnOEstim.DataSourcePath = "SlagAnalysis.FeOMnOEstim";
			this.dplySlagFeOMnOEstim.Format = "0.0";
			this.dplySlagFeOMnOEstim.Name = "dplySlagFeOMnOEstim";
			this.dplySlagFeOMnOEstim.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagMgoSatDiffActual
			// 
			resources.ApplyResources(this.dplySlagMgoSatDiffActual, "dplySlagMgoSatDiffActual");
			this.dplySlagMgoSatDiffActual.DataSourcePath = "SlagAnalysis.MgOSatDiff";
			this.dplySlagMgoSatDiffActual.Format = "0.00";
			this.dplySlagMgoSatDiffActual.Name = "dplySlagMgoSatDiffActual";
			this.dplySlagMgoSatDiffActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagMgOSatActual
			// 
			resources.ApplyResources(this.dplySlagMgOSatActual, "dplySlagMgOSatActual");
			this.dplySlagMgOSatActual.DataSourcePath = "SlagAnalysis.MgOSat";
			this.dplySlagMgOSatActual.Format = "0.00";
			this.dplySlagMgOSatActual.Name = "dplySlagMgOSatActual";
			this.dplySlagMgOSatActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyIronLossesActual
			// 
			resources.ApplyResources(this.dplyIronLossesActual, "dplyIronLossesActual");
			this.dplyIronLossesActual.DataSourcePath = "SlagAnalysis.IronLosses";
			this.dplyIronLossesActual.Format = "0";
			this.dplyIronLossesActual.Name = "dplyIronLossesActual";
			this.dplyIronLossesActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagB3Actual
			// 
			resources.ApplyResources(this.dplySlagB3Actual, "dplySlagB3Actual");
			this.dplySlagB3Actual.DataSourcePath = "SlagAnalysis.B3RatioActual";
			this.dplySlagB3Actual.Format = "0.0";
			this.dplySlagB3Actual.Name = "dplySlagB3Actual";
			this.dplySlagB3Actual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagQualityActual
			// 
			resources.ApplyResources(this.dplySlagQualityActual, "dplySlagQualityActual");
			this.dplySlagQualityActual.DataSourcePath = "SlagAnalysis.SlagQuantity";
			this.dplySlagQualityActual.Format = "0";
			this.dplySlagQualityActual.Name = "dplySlagQualityActual";
			this.dplySlagQualityActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagEnergyActual
			// 
			resources.ApplyResources(this.dplySlagEnergyActual, "dplySlagEnergyActual");
			this.dplySlagEnergyActual.DataSourcePath = "SlagAnalysis.SlagEnergy";
			this.dplySlagEnergyActual.Format = "0.0";
			this.dplySlagEnergyActual.Name = "dplySlagEnergyActual";
			this.dplySlagEnergyActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// lblSlagEstim
			// 
			resources.ApplyResources(this.lblSlagEstim, "lblSlagEstim");
			this.lblSlagEstim.BackColor2 = System.Drawing.Color.White;
			this.lblSlagEstim.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagEstim.Name = "lblSlagEstim";
			// 
			// pnlSample
			// 
			resources.ApplyResources(this.pnlSample, "pnlSample");
			this.pnlSample.Controls.Add(this.dplySlagMgoSatDiffSample);
			this.pnlSample.Controls.Add(this.dplySlagMgOSatSample);
			this.pnlSample.Controls.Add(this.dplySlagFeOMnOSample);
			this.pnlSample.Controls.Add(this.dplySlagB3Sample);
			this.pnlSample.Controls.Add(this.dplyIronLossesSample);
			this.pnlSample.Controls.Add(this.dplySlagQualitySample);
			this.pnlSample.Controls.Add(this.dplySlagEnergySample);
			this.pnlSample.Controls.Add(this.lblSlagSample);
			this.pnlSample.Name = "pnlSample";
			// 
			// dplySlagMgoSatDiffSample
			// 
			resources.ApplyResources(this.dplySlagMgoSatDiffSample, "dplySlagMgoSatDiffSample");
			this.dplySlagMgoSatDiffSample.DataSourcePath = "SlagSample.MgOSatDiff";
			this.dplySlagMgoSatDiffSample.Format = "0.00";
			this.dplySlagMgoSatDiffSample.Name = "dplySlagMgoSatDiffSample";
			this.dplySlagMgoSatDiffSample.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagMgOSatSample
			// 
			resources.ApplyResources(this.dplySlagMgOSatSample, "dplySlagMgOSatSample");
			this.dplySlagMgOSatSample.DataSourcePath = "SlagSample.MgOSat";
			this.dplySlagMgOSatSample.Format = "0.00";
			this.dplySlagMgOSatSample.Name = "dplySlagMgOSatSample";
			this.dplySlagMgOSatSample.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagFeOMnOSample
			// 
			resources.ApplyResources(this.dplySlagFeOMnOSample, "dplySlagFeOMnOSample");
			this.dplySlagFeOMnOSample.DataSourcePath = "SlagSample.FeOMnOTarget";
			this.dplySlagFeOMnOSample.Format = "0.0";
			this.dplySlagFeOMnOSample.Name = "dplySlagFeOMnOSample";
			this.dplySlagFeOMnOSample.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagB3Sample
			// 
			resources.ApplyResources(this.dplySlagB3Sample, "dplySlagB3Sample");
			this.dplySlagB3Sample.DataSourcePath = "SlagSample.B3Sample";
			this.dplySlagB3Sample.Format = "0.0";
			this.dplySlagB3Sample.Name = "dplySlagB3Sample";
			this.dplySlagB3Sample.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyIronLossesSample
			// 
			resources.ApplyResources(this.dplyIronLossesSample, "dplyIronLossesSample");
			this.dplyIronLossesSample.DataSourcePath = "SlagSample.IronLosses";
			this.dplyIronLossesSample.Format = "0";
			this.dplyIronLossesSample.Name = "dplyIronLossesSample";
			this.dplyIronLossesSample.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagQualitySample
			// 
			resources.ApplyResources(this.dplySlagQualitySample, "dplySlagQualitySample");
			this.dplySlagQualitySample.DataSourcePath = "SlagSample.SlagQuantity";
			this.dplySlagQualitySample.Format = "0";
			this.dplySlagQualitySample.Name = "dplySlagQualitySample";
			this.dplySlagQualitySample.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplySlagEnergySample
			// 
			resources.ApplyResources(this.dplySlagEnergySample, "dplySlagEnergySample");
			this.dplySlagEnergySample.DataSourcePath = "SlagSample.SlagEnergy";
			this.dplySlagEnergySample.Format = "0.0";
			this.dplySlagEnergySample.Name = "dplySlagEnergySample";
			this.dplySlagEnergySample.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// lblSlagSample
			// 
			resources.ApplyResources(this.lblSlagSample, "lblSlagSample");
			this.lblSlagSample.BackColor2 = System.Drawing.Color.White;
			this.lblSlagSample.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagSample.Name = "lblSlagSample";
			// 
			// pnlUnits
			// 
			resources.ApplyResources(this.pnlUnits, "pnlUnits");
			this.pnlUnits.Controls.Add(this.lblSlagMgoSatDiffUnits);
			this.pnlUnits.Controls.Add(this.lblSlagMgOSatUnits);
			this.pnlUnits.Controls.Add(this.lblSlagFeOMnOUnits);
			this.pnlUnits.Controls.Add(this.lblIronLossesUnits);
			this.pnlUnits.Controls.Add(this.lblSlagQualityUnits);
			this.pnlUnits.Controls.Add(this.lblSlagEnergyUnits);
			this.pnlUnits.Name = "pnlUnits";
			// 
			// lblSlagMgoSatDiffUnits
			// 
			resources.ApplyResources(this.lblSlagMgoSatDiffUnits, "lblSlagMgoSatDiffUnits");
			this.lblSlagMgoSatDiffUnits.BackColor2 = System.Drawing.Color.White;
			this.lblSlagMgoSatDiffUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagMgoSatDiffUnits.Name = "lblSlagMgoSatDiffUnits";
			this.lblSlagMgoSatDiffUnits.Tag = "";
			// 
			// lblSlagMgOSatUnits
			// 
			resources.ApplyResources(this.lblSlagMgOSatUnits, "lblSlagMgOSatUnits");
			this.lblSlagMgOSatUnits.BackColor2 = System.Drawing.Color.White;
			this.lblSlagMgOSatUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagMgOSatUnits.Name = "lblSlagMgOSatUnits";
			this.lblSlagMgOSatUnits.Tag = "";
			// 
			// lblSlagFeOMnOUnits
			// 
			resources.ApplyResources(this.lblSlagFeOMnOUnits, "lblSlagFeOMnOUnits");
			this.lblSlagFeOMnOUnits.BackColor2 = System.Drawing.Color.White;
			this.lblSlagFeOMnOUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagFeOMnOUnits.Name = "lblSlagFeOMnOUnits";
			this.lblSlagFeOMnOUnits.Tag = "";
			// 
			// lblIronLossesUnits
			// 
			resources.ApplyResources(this.lblIronLossesUnits, "lblIronLossesUnits");
			this.lblIronLossesUnits.BackColor2 = System.Drawing.Color.White;
			this.lblIronLossesUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblIronLossesUnits.Name = "lblIronLossesUnits";
			this.lblIronLossesUnits.Tag = "Iron Losses";
			// 
			// lblSlagQualityUnits
			// 
			resources.ApplyResources(this.lblSlagQualityUnits, "lblSlagQualityUnits");
			this.lblSlagQualityUnits.BackColor2 = System.Drawing.Color.White;
			this.lblSlagQualityUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagQualityUnits.Name = "lblSlagQualityUnits";
			this.lblSlagQualityUnits.Tag = "Slag Quantity";
			// 
			// lblSlagEnergyUnits
			// 
			resources.ApplyResources(this.lblSlagEnergyUnits, "lblSlagEnergyUnits");
			this.lblSlagEnergyUnits.BackColor2 = System.Drawing.Color.White;
			this.lblSlagEnergyUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblSlagEnergyUnits.Name = "lblSlagEnergyUnits";
			this.lblSlagEnergyUnits.Tag = "Slag Energy";
			// 
			// pnlRecommReal
			// 
			resources.ApplyResources(this.pnlRecommReal, "pnlRecommReal");
			this.pnlRecommReal.Controls.Add(this.bevelControl2);
			this.pnlRecommReal.Controls.Add(this.bevelControl1);
			this.pnlRecommReal.Controls.Add(this.pnlRecomm);
			this.pnlRecommReal.Controls.Add(this.lblMagnesite);
			this.pnlRecommReal.Controls.Add(this.lblMagnesiteTotal);
			this.pnlRecommReal.Controls.Add(this.lblMagnesiteTopFeed);
			this.pnlRecommReal.Controls.Add(this.lblMagnesiteInjected);
			this.pnlRecommReal.Controls.Add(this.lblMagnesiteBucket);
			this.pnlRecommReal.Controls.Add(this.lblLime);
			this.pnlRecommReal.Controls.Add(this.lblLimeTotal);
			this.pnlRecommReal.Controls.Add(this.lblLimeTopFeed);
			this.pnlRecommReal.Controls.Add(this.lblLimeInjected);
			this.pnlRecommReal.Controls.Add(this.lblLimeBucket);
			this.pnlRecommReal.Controls.Add(this.lblDolo);
			this.pnlRecommReal.Controls.Add(this.lblDoloTotal);
			this.pnlRecommReal.Controls.Add(this.lblDoloTopFeed);
			this.pnlRecommReal.Controls.Add(this.lblDoloInjected);
			this.pnlRecommReal.Controls.Add(this.lblDoloBucket);
			this.pnlRecommReal.Controls.Add(this.pnlActual);
			this.pnlRecommReal.Controls.Add(this.pnlRecommRealUnits);
			this.pnlRecommReal.Name = "pnlRecommReal";
			// 
			// bevelControl2
			// 
			resources.ApplyResources(this.bevelControl2, "bevelControl2");
			this.bevelControl2.BackColor = System.Drawing.Color.Transparent;
			this.bevelControl2.Name = "bevelControl2";
			// 
			// bevelControl1
			// 
			resources.ApplyResources(this.bevelControl1, "bevelControl1");
			this.bevelControl1.BackColor = System.Drawing.Color.Transparent;
			this.bevelControl1.Name = "bevelControl1";
			// 
			// pnlRecomm
			// 
			resources.ApplyResources(this.pnlRecomm, "pnlRecomm");
			this.pnlRecomm.Controls.Add(this.dplyMagnesiteChargedRecomm);
			this.pnlRecomm.Controls.Add(this.dplyMagnesiteTopFeedRecomm);
			this.pnlRecomm.Controls.Add(this.dplyMagnesiteInjectedRecomm);
			this.pnlRecomm.Controls.Add(this.dplyMegnesiteBucketRecomm);
			this.pnlRecomm.Controls.Add(this.dplyLimeChargedRecomm);
			this.pnlRecomm.Controls.Add(this.dplyLimeTopFeedRecomm);
			this.pnlRecomm.Controls.Add(this.dplyLimeInjectedRecomm);
			this.pnlRecomm.Controls.Add(this.dplyLimeBucketRecomm);
			this.pnlRecomm.Controls.Add(this.dplyDoloChargedRecomm);
			this.pnlRecomm.Controls.Add(this.dplyDoloTopFeedRecomm);
			this.pnlRecomm.Controls.Add(this.dplyDoloInjectedRecomm);
			this.pnlRecomm.Controls.Add(this.customLabel5);
			this.pnlRecomm.Controls.Add(this.dplyDoloBucketRecomm);
			this.pnlRecomm.Name = "pnlRecomm";
			// 
			// dplyMagnesiteChargedRecomm
			// 
			resources.ApplyResources(this.dplyMagnesiteChargedRecomm, "dplyMagnesiteChargedRecomm");
			this.dplyMagnesiteChargedRecomm.DataSourcePath = "SlagAnalysis.MagnesiteRecomm";
			this.dplyMagnesiteChargedRecomm.Format = "0";
			this.dplyMagnesiteChargedRecomm.Name = "dplyMagnesiteChargedRecomm";
			this.dplyMagnesiteChargedRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyMagnesiteTopFeedRecomm
			// 
			resources.ApplyResources(this.dplyMagnesiteTopFeedRecomm, "dplyMagnesiteTopFeedRecomm");
			this.dplyMagnesiteTopFeedRecomm.DataSourcePath = "SlagAnalysis.MagnesiteTopFeedRecomm";
			this.dplyMagnesiteTopFeedRecomm.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyMagnesiteTopFeedRecomm.Format = "0";
			this.dplyMagnesiteTopFeedRecomm.Name = "dplyMagnesiteTopFeedRecomm";
			this.dplyMagnesiteTopFeedRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyMagnesiteInjectedRecomm
			// 
			resources.ApplyResources(this.dplyMagnesiteInjectedRecomm, "dplyMagnesiteInjectedRecomm");
			this.dplyMagnesiteInjectedRecomm.DataSourcePath = "SlagAnalysis.MagnesiteInjectedRecomm";
			this.dplyMagnesiteInjectedRecomm.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyMagnesiteInjectedRecomm.Format = "0";
			this.dplyMagnesiteInjectedRecomm.Name = "dplyMagnesiteInjectedRecomm";
			this.dplyMagnesiteInjectedRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyMegnesiteBucketRecomm
			// 
			resources.ApplyResources(this.dplyMegnesiteBucketRecomm, "dplyMegnesiteBucketRecomm");
			this.dplyMegnesiteBucketRecomm.DataSourcePath = "SlagAnalysis.MagnesiteBucketRecomm";
			this.dplyMegnesiteBucketRecomm.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyMegnesiteBucketRecomm.Format = "0";
			this.dplyMegnesiteBucketRecomm.Name = "dplyMegnesiteBucketRecomm";
			this.dplyMegnesiteBucketRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyLimeChargedRecomm
			// 
			resources.ApplyResources(this.dplyLimeChargedRecomm, "dplyLimeChargedRecomm");
			this.dplyLimeChargedRecomm.DataSourcePath = "SlagAnalysis.LimeRecomm";
			this.dplyLimeChargedRecomm.Format = "0";
			this.dplyLimeChargedRecomm.Name = "dplyLimeChargedRecomm";
			this.dplyLimeChargedRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyLimeTopFeedRecomm
			// 
			resources.ApplyResources(this.dplyLimeTopFeedRecomm, "dplyLimeTopFeedRecomm");
			this.dplyLimeTopFeedRecomm.DataSourcePath = "SlagAnalysis.LimeTopFeedRecomm";
			this.dplyLimeTopFeedRecomm.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyLimeTopFeedRecomm.Format = "0";
			this.dplyLimeTopFeedRecomm.Name = "dplyLimeTopFeedRecomm";
			this.dplyLimeTopFeedRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyLimeInjectedRecomm
			// 
			resources.ApplyResources(this.dplyLimeInjectedRecomm, "dplyLimeInjectedRecomm");
			this.dplyLimeInjectedRecomm.DataSourcePath = "SlagAnalysis.LimeInjectedRecomm";
			this.dplyLimeInjectedRecomm.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyLimeInjectedRecomm.Format = "0";
			this.dplyLimeInjectedRecomm.Name = "dplyLimeInjectedRecomm";
			this.dplyLimeInjectedRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyLimeBucketRecomm
			// 
			resources.ApplyResources(this.dplyLimeBucketRecomm, "dplyLimeBucketRecomm");
			this.dplyLimeBucketRecomm.DataSourcePath = "SlagAnalysis.LimeBucketRecomm";
			this.dplyLimeBucketRecomm.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyLimeBucketRecomm.Format = "0";
			this.dplyLimeBucketRecomm.Name = "dplyLimeBucketRecomm";
			this.dplyLimeBucketRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyDoloChargedRecomm
			// 
			resources.ApplyResources(this.dplyDoloChargedRecomm, "dplyDoloChargedRecomm");
			this.dplyDoloChargedRecomm.DataSourcePath = "SlagAnalysis.DoloRecomm";
			this.dplyDoloChargedRecomm.Format = "0";
			this.dplyDoloChargedRecomm.Name = "dplyDoloChargedRecomm";
			this.dplyDoloChargedRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyDoloTopFeedRecomm
			// 
			resources.ApplyResources(this.dplyDoloTopFeedRecomm, "dplyDoloTopFeedRecomm");
			this.dplyDoloTopFeedRecomm.DataSourcePath = "SlagAnalysis.DoloTopFeedRecomm";
			this.dplyDoloTopFeedRecomm.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyDoloTopFeedRecomm.Format = "0";
			this.dplyDoloTopFeedRecomm.Name = "dplyDoloTopFeedRecomm";
			this.dplyDoloTopFeedRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyDoloInjectedRecomm
			// 
			resources.ApplyResources(this.dplyDoloInjectedRecomm, "dplyDoloInjectedRecomm");
			this.dplyDoloInjectedRecomm.DataSourcePath = "SlagAnalysis.DoloInjectedRecomm";
			this.dplyDoloInjectedRecomm.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyDoloInjectedRecomm.Format = "0";
			this.dplyDoloInjectedRecomm.Name = "dplyDoloInjectedRecomm";
			this.dplyDoloInjectedRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// customLabel5
			// 
			resources.ApplyResources(this.customLabel5, "customLabel5");
			this.customLabel5.BackColor2 = System.Drawing.Color.White;
			this.customLabel5.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.customLabel5.Name = "customLabel5";
			// 
			// dplyDoloBucketRecomm
			// 
			resources.ApplyResources(this.dplyDoloBucketRecomm, "dplyDoloBucketRecomm");
			this.dplyDoloBucketRecomm.DataSourcePath = "SlagAnalysis.DoloBucketRecomm";
			this.dplyDoloBucketRecomm.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyDoloBucketRecomm.Format = "0";
			this.dplyDoloBucketRecomm.Name = "dplyDoloBucketRecomm";
			this.dplyDoloBucketRecomm.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// lblMagnesite
			// 
			resources.ApplyResources(this.lblMagnesite, "lblMagnesite");
			this.lblMagnesite.BackColor2 = System.Drawing.Color.White;
			this.lblMagnesite.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMagnesite.Name = "lblMagnesite";
			// 
			// lblMagnesiteTotal
			// 
			resources.ApplyResources(this.lblMagnesiteTotal, "lblMagnesiteTotal");
			this.lblMagnesiteTotal.BackColor2 = System.Drawing.Color.White;
			this.lblMagnesiteTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMagnesiteTotal.Name = "lblMagnesiteTotal";
			// 
			// lblMagnesiteTopFeed
			// 
			resources.ApplyResources(this.lblMagnesiteTopFeed, "lblMagnesiteTopFeed");
			this.lblMagnesiteTopFeed.BackColor2 = System.Drawing.Color.White;
			this.lblMagnesiteTopFeed.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMagnesiteTopFeed.Name = "lblMagnesiteTopFeed";
			// 
			// lblMagnesiteInjected
			// 
			resources.ApplyResources(this.lblMagnesiteInjected, "lblMagnesiteInjected");
			this.lblMagnesiteInjected.BackColor2 = System.Drawing.Color.White;
			this.lblMagnesiteInjected.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMagnesiteInjected.Name = "lblMagnesiteInjected";
			// 
			// lblMagnesiteBucket
			// 
			resources.ApplyResources(this.lblMagnesiteBucket, "lblMagnesiteBucket");
			this.lblMagnesiteBucket.BackColor2 = System.Drawing.Color.White;
			this.lblMagnesiteBucket.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMagnesiteBucket.Name = "lblMagnesiteBucket";
			// 
			// lblLime
			// 
			resources.ApplyResources(this.lblLime, "lblLime");
			this.lblLime.BackColor2 = System.Drawing.Color.White;
			this.lblLime.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblLime.Name = "lblLime";
			// 
			// lblLimeTotal
			// 
			resources.ApplyResources(this.lblLimeTotal, "lblLimeTotal");
			this.lblLimeTotal.BackColor2 = System.Drawing.Color.White;
			this.lblLimeTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblLimeTotal.Name = "lblLimeTotal";
			// 
			// lblLimeTopFeed
			// 
			resources.ApplyResources(this.lblLimeTopFeed, "lblLimeTopFeed");
			this.lblLimeTopFeed.BackColor2 = System.Drawing.Color.White;
			this.lblLimeTopFeed.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblLimeTopFeed.Name = "lblLimeTopFeed";
			// 
			// lblLimeInjected
			// 
			resources.ApplyResources(this.lblLimeInjected, "lblLimeInjected");
			this.lblLimeInjected.BackColor2 = System.Drawing.Color.White;
			this.lblLimeInjected.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblLimeInjected.Name = "lblLimeInjected";
			// 
			// lblLimeBucket
			// 
			resources.ApplyResources(this.lblLimeBucket, "lblLimeBucket");
			this.lblLimeBucket.BackColor2 = System.Drawing.Color.White;
			this.lblLimeBucket.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblLimeBucket.Name = "lblLimeBucket";
			// 
			// lblDolo
			// 
			resources.ApplyResources(this.lblDolo, "lblDolo");
			this.lblDolo.BackColor2 = System.Drawing.Color.White;
			this.lblDolo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDolo.Name = "lblDolo";
			// 
			// lblDoloTotal
			// 
			resources.ApplyResources(this.lblDoloTotal, "lblDoloTotal");
			this.lblDoloTotal.BackColor2 = System.Drawing.Color.White;
			this.lblDoloTotal.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDoloTotal.Name = "lblDoloTotal";
			// 
			// lblDoloTopFeed
			// 
			resources.ApplyResources(this.lblDoloTopFeed, "lblDoloTopFeed");
			this.lblDoloTopFeed.BackColor2 = System.Drawing.Color.White;
			this.lblDoloTopFeed.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDoloTopFeed.Name = "lblDoloTopFeed";
			// 
			// lblDoloInjected
			// 
			resources.ApplyResources(this.lblDoloInjected, "lblDoloInjected");
			this.lblDoloInjected.BackColor2 = System.Drawing.Color.White;
			this.lblDoloInjected.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDoloInjected.Name = "lblDoloInjected";
			// 
			// lblDoloBucket
			// 
			resources.ApplyResources(this.lblDoloBucket, "lblDoloBucket");
			this.lblDoloBucket.BackColor2 = System.Drawing.Color.White;
			this.lblDoloBucket.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDoloBucket.Name = "lblDoloBucket";
			// 
			// pnlActual
			// 
			resources.ApplyResources(this.pnlActual, "pnlActual");
			this.pnlActual.Controls.Add(this.dplyMagnesiteChargedActual);
			this.pnlActual.Controls.Add(this.dplyMagnesiteTopFeedActual);
			this.pnlActual.Controls.Add(this.dplyMagnesiteInjectedActual);
			this.pnlActual.Controls.Add(this.dplyMagnesiteBucketActual);
			this.pnlActual.Controls.Add(this.dplyLimeChargedActual);
			this.pnlActual.Controls.Add(this.dplyLimeTopFeedActual);
			this.pnlActual.Controls.Add(this.dplyLimeInjectedActual);
			this.pnlActual.Controls.Add(this.dplyLimeBucketActual);
			this.pnlActual.Controls.Add(this.dplyDoloChargedActual);
			this.pnlActual.Controls.Add(this.dplyDoloTopFeedActual);
			this.pnlActual.Controls.Add(this.dplyDoloInjectedActual);
			this.pnlActual.Controls.Add(this.customLabel20);
			this.pnlActual.Controls.Add(this.dplyDoloBucketActual);
			this.pnlActual.Name = "pnlActual";
			// 
			// dplyMagnesiteChargedActual
			// 
			resources.ApplyResources(this.dplyMagnesiteChargedActual, "dplyMagnesiteChargedActual");
			this.dplyMagnesiteChargedActual.DataSourcePath = "SlagAnalysis.MagnesiteCharged";
			this.dplyMagnesiteChargedActual.Format = "0";
			this.dplyMagnesiteChargedActual.Name = "dplyMagnesiteChargedActual";
			this.dplyMagnesiteChargedActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyMagnesiteTopFeedActual
			// 
			resources.ApplyResources(this.dplyMagnesiteTopFeedActual, "dplyMagnesiteTopFeedActual");
			this.dplyMagnesiteTopFeedActual.DataSourcePath = "Additions.TopFeedMagnesite";
			this.dplyMagnesiteTopFeedActual.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyMagnesiteTopFeedActual.Format = "0";
			this.dplyMagnesiteTopFeedActual.Name = "dplyMagnesiteTopFeedActual";
			this.dplyMagnesiteTopFeedActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyMagnesiteInjectedActual
			// 
			resources.ApplyResources(this.dplyMagnesiteInjectedActual, "dplyMagnesiteInjectedActual");
			this.dplyMagnesiteInjectedActual.DataSourcePath = "Additions.MagnesiteInj";
			this.dplyMagnesiteInjectedActual.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyMagnesiteInjectedActual.Format = "0";
			this.dplyMagnesiteInjectedActual.Name = "dplyMagnesiteInjectedActual";
			this.dplyMagnesiteInjectedActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyMagnesiteBucketActual
			// 
			resources.ApplyResources(this.dplyMagnesiteBucketActual, "dplyMagnesiteBucketActual");
			this.dplyMagnesiteBucketActual.DataSourcePath = "Additions.MagnesiteCharge";
			this.dplyMagnesiteBucketActual.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyMagnesiteBucketActual.Format = "0";
			this.dplyMagnesiteBucketActual.Name = "dplyMagnesiteBucketActual";
			this.dplyMagnesiteBucketActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyLimeChargedActual
			// 
			resources.ApplyResources(this.dplyLimeChargedActual, "dplyLimeChargedActual");
			this.dplyLimeChargedActual.DataSourcePath = "SlagAnalysis.LimeCharged";
			this.dplyLimeChargedActual.Format = "0";
			this.dplyLimeChargedActual.Name = "dplyLimeChargedActual";
			this.dplyLimeChargedActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyLimeTopFeedActual
			// 
			resources.ApplyResources(this.dplyLimeTopFeedActual, "dplyLimeTopFeedActual");
			this.dplyLimeTopFeedActual.DataSourcePath = "Additions.TopFeedLime";
			this.dplyLimeTopFeedActual.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyLimeTopFeedActual.Format = "0";
			this.dplyLimeTopFeedActual.Name = "dplyLimeTopFeedActual";
			this.dplyLimeTopFeedActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyLimeInjectedActual
			// 
			resources.ApplyResources(this.dplyLimeInjectedActual, "dplyLimeInjectedActual");
			this.dplyLimeInjectedActual.DataSourcePath = "Additions.LimeInj";
			this.dplyLimeInjectedActual.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyLimeInjectedActual.Format = "0";
			this.dplyLimeInjectedActual.Name = "dplyLimeInjectedActual";
			this.dplyLimeInjectedActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyLimeBucketActual
			// 
			resources.ApplyResources(this.dplyLimeBucketActual, "dplyLimeBucketActual");
			this.dplyLimeBucketActual.DataSourcePath = "Additions.LimeCharge";
			this.dplyLimeBucketActual.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyLimeBucketActual.Format = "0";
			this.dplyLimeBucketActual.Name = "dplyLimeBucketActual";
			this.dplyLimeBucketActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyDoloChargedActual
			// 
			resources.ApplyResources(this.dplyDoloChargedActual, "dplyDoloChargedActual");
			this.dplyDoloChargedActual.DataSourcePath = "SlagAnalysis.DoloCharged";
			this.dplyDoloChargedActual.Format = "0";
			this.dplyDoloChargedActual.Name = "dplyDoloChargedActual";
			this.dplyDoloChargedActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyDoloTopFeedActual
			// 
			resources.ApplyResources(this.dplyDoloTopFeedActual, "dplyDoloTopFeedActual");
			this.dplyDoloTopFeedActual.DataSourcePath = "Additions.TopFeedDolo";
			this.dplyDoloTopFeedActual.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyDoloTopFeedActual.Format = "0";
			this.dplyDoloTopFeedActual.Name = "dplyDoloTopFeedActual";
			this.dplyDoloTopFeedActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// dplyDoloInjectedActual
			// 
			resources.ApplyResources(this.dplyDoloInjectedActual, "dplyDoloInjectedActual");
			this.dplyDoloInjectedActual.DataSourcePath = "Additions.DoloInj";
			this.dplyDoloInjectedActual.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyDoloInjectedActual.Format = "0";
			this.dplyDoloInjectedActual.Name = "dplyDoloInjectedActual";
			this.dplyDoloInjectedActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// customLabel20
			// 
			resources.ApplyResources(this.customLabel20, "customLabel20");
			this.customLabel20.BackColor2 = System.Drawing.Color.White;
			this.customLabel20.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.customLabel20.Name = "customLabel20";
			// 
			// dplyDoloBucketActual
			// 
			resources.ApplyResources(this.dplyDoloBucketActual, "dplyDoloBucketActual");
			this.dplyDoloBucketActual.DataSourcePath = "Additions.DoloCharge";
			this.dplyDoloBucketActual.FontStyle = System.Drawing.FontStyle.Regular;
			this.dplyDoloBucketActual.Format = "0";
			this.dplyDoloBucketActual.Name = "dplyDoloBucketActual";
			this.dplyDoloBucketActual.NumberColor = System.Drawing.Color.DarkGreen;
			// 
			// pnlRecommRealUnits
			// 
			resources.ApplyResources(this.pnlRecommRealUnits, "pnlRecommRealUnits");
			this.pnlRecommRealUnits.Controls.Add(this.lblMagnesiteUnits);
			this.pnlRecommRealUnits.Controls.Add(this.lblLimeUnits);
			this.pnlRecommRealUnits.Controls.Add(this.lblDoloUnits);
			this.pnlRecommRealUnits.Name = "pnlRecommRealUnits";
			// 
			// lblMagnesiteUnits
			// 
			resources.ApplyResources(this.lblMagnesiteUnits, "lblMagnesiteUnits");
			this.lblMagnesiteUnits.BackColor2 = System.Drawing.Color.White;
			this.lblMagnesiteUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblMagnesiteUnits.Name = "lblMagnesiteUnits";
			this.lblMagnesiteUnits.Tag = "Magnesite Charge";
			// 
			// lblLimeUnits
			// 
			resources.ApplyResources(this.lblLimeUnits, "lblLimeUnits");
			this.lblLimeUnits.BackColor2 = System.Drawing.Color.White;
			this.lblLimeUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblLimeUnits.Name = "lblLimeUnits";
			this.lblLimeUnits.Tag = "Lime Charge";
			// 
			// lblDoloUnits
			// 
			resources.ApplyResources(this.lblDoloUnits, "lblDoloUnits");
			this.lblDoloUnits.BackColor2 = System.Drawing.Color.White;
			this.lblDoloUnits.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lblDoloUnits.Name = "lblDoloUnits";
			this.lblDoloUnits.Tag = "Dolo Charge";
			// 
			// pnlRoot
			// 
			resources.ApplyResources(this.pnlRoot, "pnlRoot");
			this.pnlRoot.Controls.Add(this.pnlSlagAnalysisMain);
			this.pnlRoot.Controls.Add(this.bevelControl3);
			this.pnlRoot.Controls.Add(this.pnlRecommReal);
			this.pnlRoot.Name = "pnlRoot";
			// 
			// bevelControl3
			// 
			resources.ApplyResources(this.bevelControl3, "bevelControl3");
			this.bevelControl3.BackColor = System.Drawing.Color.Transparent;
			this.bevelControl3.Name = "bevelControl3";
			this.bevelControl3.ShadowColor = System.Drawing.Color.Silver;
			// 
			// SlagAnalysisBlock
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.pnlRoot);
			this.Name = "SlagAnalysisBlock";
			this.pnlSlagAnalysisMain.ResumeLayout(false);
			this.pnlLabels.ResumeLayout(false);
			this.pnlTarget.ResumeLayout(false);
			this.pnlEstim.ResumeLayout(false);
			this.pnlSample.ResumeLayout(false);
			this.pnlUnits.ResumeLayout(false);
			this.pnlUnits.PerformLayout();
			this.pnlRecommReal.ResumeLayout(false);
			this.pnlRecomm.ResumeLayout(false);
			this.pnlActual.ResumeLayout(false);
			this.pnlRecommRealUnits.ResumeLayout(false);
			this.pnlRecommRealUnits.PerformLayout();
			this.pnlRoot.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private Panel pnlSlagAnalysisMain;
		private Panel pnlLabels;
		private CustomLabel lblSlagB3;
		private CustomLabel lblSlagEnergy;
		private CustomLabel lblSlagMgOSat;
		private CustomLabel lblSlagQuality;
		private CustomLabel lblSlagMgoSatDiff;
		private CustomLabel lblIronLosses;
		private CustomLabel lblSlagFeOMnO;
		private Panel pnlTarget;
		private Burners.Widgets.Data.NumericDisplay dplySlagEnergyTarget;
		private Burners.Widgets.Data.NumericDisplay dplySlagQualityTarget;
		private Burners.Widgets.Data.NumericDisplay dplySlagFeOMnOTarget;
		private Burners.Widgets.Data.NumericDisplay dplySlagB3Target;
		private Burners.Widgets.Data.NumericDisplay dplySlagMgoSatDiffTarget;
		private CustomLabel lblSlagTarget;
		private Panel pnlEstim;
		private Burners.Widgets.Data.NumericDisplay dplySlagFeOMnOEstim;
		private Burners.Widgets.Data.NumericDisplay dplySlagMgoSatDiffActual;
		private Burners.Widgets.Data.NumericDisplay dplySlagMgOSatActual;
		private Burners.Widgets.Data.NumericDisplay dplyIronLossesActual;
		private Burners.Widgets.Data.NumericDisplay dplySlagB3Actual;
		private Burners.Widgets.Data.NumericDisplay dplySlagQualityActual;
		private Burners.Widgets.Data.NumericDisplay dplySlagEnergyActual;
		private CustomLabel lblSlagEstim;
		private Panel pnlSample;
		private Burners.Widgets.Data.NumericDisplay dplySlagMgoSatDiffSample;
		private Burners.Widgets.Data.NumericDisplay dplySlagMgOSatSample;
		private Burners.Widgets.Data.NumericDisplay dplySlagFeOMnOSample;
		private Burners.Widgets.Data.NumericDisplay dplySlagB3Sample;
		private Burners.Widgets.Data.NumericDisplay dplyIronLossesSample;
		private Burners.Widgets.Data.NumericDisplay dplySlagQualitySample;
		private Burners.Widgets.Data.NumericDisplay dplySlagEnergySample;
		private CustomLabel lblSlagSample;
		private Panel pnlUnits;
		private CustomLabel lblSlagMgoSatDiffUnits;
		private CustomLabel lblSlagMgOSatUnits;
		private CustomLabel lblSlagFeOMnOUnits;
		private CustomLabel lblIronLossesUnits;
		private CustomLabel lblSlagQualityUnits;
		private CustomLabel lblSlagEnergyUnits;
		private BevelControl bevelControl3;
		private Panel pnlRecommReal;
		private BevelControl bevelControl2;
		private BevelControl bevelControl1;
		private Panel pnlRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyMagnesiteChargedRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyMagnesiteTopFeedRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyMagnesiteInjectedRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyMegnesiteBucketRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyLimeChargedRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyLimeTopFeedRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyLimeInjectedRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyLimeBucketRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyDoloChargedRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyDoloTopFeedRecomm;
		private Burners.Widgets.Data.NumericDisplay dplyDoloInjectedRecomm;
		private CustomLabel customLabel5;
		private Burners.Widgets.Data.NumericDisplay dplyDoloBucketRecomm;
		private CustomLabel lblMagnesite;
		private CustomLabel lblMagnesiteTotal;
		private CustomLabel lblMagnesiteTopFeed;
		private CustomLabel lblMagnesiteInjected;
		private CustomLabel lblMagnesiteBucket;
		private CustomLabel lblLime;
		private CustomLabel lblLimeTotal;
		private CustomLabel lblLimeTopFeed;
		private CustomLabel lblLimeInjected;
		private CustomLabel lblLimeBucket;
		private CustomLabel lblDolo;
		private CustomLabel lblDoloTotal;
		private CustomLabel lblDoloTopFeed;
		private CustomLabel lblDoloInjected;
		private CustomLabel lblDoloBucket;
		private Panel pnlActual;
		private Burners.Widgets.Data.NumericDisplay dplyMagnesiteChargedActual;
		private Burners.Widgets.Data.NumericDisplay dplyMagnesiteTopFeedActual;
		private Burners.Widgets.Data.NumericDisplay dplyMagnesiteInjectedActual;
		private Burners.Widgets.Data.NumericDisplay dplyMagnesiteBucketActual;
		private Burners.Widgets.Data.NumericDisplay dplyLimeChargedActual;
		private Burners.Widgets.Data.NumericDisplay dplyLimeTopFeedActual;
		private Burners.Widgets.Data.NumericDisplay dplyLimeInjectedActual;
		private Burners.Widgets.Data.NumericDisplay dplyLimeBucketActual;
		private Burners.Widgets.Data.NumericDisplay dplyDoloChargedActual;
		private Burners.Widgets.Data.NumericDisplay dplyDoloTopFeedActual;
		private Burners.Widgets.Data.NumericDisplay dplyDoloInjectedActual;
		private CustomLabel customLabel20;
		private Burners.Widgets.Data.NumericDisplay dplyDoloBucketActual;
		private Panel pnlRecommRealUnits;
		private CustomLabel lblMagnesiteUnits;
		private CustomLabel lblLimeUnits;
		private CustomLabel lblDoloUnits;
		private System.Windows.Forms.FlowLayoutPanel pnlRoot;
	}
}
