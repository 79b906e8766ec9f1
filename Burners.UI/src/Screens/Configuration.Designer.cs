namespace Burners.UI.Screens
{
    partial class Configuration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Burners.UI.Screens.Configuration));
            this.tabControlConfiguration = new System.Windows.Forms.TabControl();
            this.tabPageBurners = new System.Windows.Forms.TabPage();
            this.bevelControl2 = new Burners.Widgets.BevelControl();
            this.customLabel8 = new Burners.Widgets.CustomLabel();
            this.customLabel9 = new Burners.Widgets.CustomLabel();
            this.pnlBurners = new System.Windows.Forms.FlowLayoutPanel();
            this.modelRow1 = new Burners.UI.Compounds.ModelRow();
            this.modelRow2 = new Burners.UI.Compounds.ModelRow();
            this.modelRow3 = new Burners.UI.Compounds.ModelRow();
            this.modelRow4 = new Burners.UI.Compounds.ModelRow();
            this.modelRow5 = new Burners.UI.Compounds.ModelRow();
            this.modelRow6 = new Burners.UI.Compounds.ModelRow();
            this.modelRow7 = new Burners.UI.Compounds.ModelRow();
            this.modelRow8 = new Burners.UI.Compounds.ModelRow();
            this.modelRow9 = new Burners.UI.Compounds.ModelRow();
            this.modelRow10 = new Burners.UI.Compounds.ModelRow();
            this.modelRow11 = new Burners.UI.Compounds.ModelRow();
            this.modelRow12 = new Burners.UI.Compounds.ModelRow();
            this.modelRow13 = new Burners.UI.Compounds.ModelRow();
            this.modelRow14 = new Burners.UI.Compounds.ModelRow();
            this.modelRow15 = new Burners.UI.Compounds.ModelRow();
            this.modelRow16 = new Burners.UI.Compounds.ModelRow();
            this.modelRow17 = new Burners.UI.Compounds.ModelRow();
            this.modelRow18 = new Burners.UI.Compounds.ModelRow();
            this.modelRow19 = new Burners.UI.Compounds.ModelRow();
            this.modelRow20 = new Burners.UI.Compounds.ModelRow();
            this.toolBarBurners = new Burners.UI.Compounds.ModelToolBar();
            this.customLabel6 = new Burners.Widgets.CustomLabel();
            this.customLabel7 = new Burners.Widgets.CustomLabel();
            this.tabPagePanels = new System.Windows.Forms.TabPage();
            this.panels = new Burners.UI.Compounds.Configuration.Panels();
            this.tabPageScraps = new System.Windows.Forms.TabPage();
            this.toolBarScraps = new Burners.UI.Compounds.ModelToolBar();
            this.tabControlScraps = new System.Windows.Forms.TabControl();
            this.tabPageScraps1to20 = new System.Windows.Forms.TabPage();
            this.pnlScraps1to20 = new System.Windows.Forms.FlowLayoutPanel();
            this.modelRow61 = new Burners.UI.Compounds.ModelRow();
            this.modelRow62 = new Burners.UI.Compounds.ModelRow();
            this.modelRow63 = new Burners.UI.Compounds.ModelRow();
            this.modelRow64 = new Burners.UI.Compounds.ModelRow();
            this.modelRow65 = new Burners.UI.Compounds.ModelRow();
            this.modelRow66 = new Burners.UI.Compounds.ModelRow();
            this.modelRow67 = new Burners.UI.Compounds.ModelRow();
            this.modelRow68 = new Burners.UI.Compounds.ModelRow();
            this.modelRow69 = new Burners.UI.Compounds.ModelRow();
            this.modelRow70 = new Burners.UI.Compounds.ModelRow();
            this.modelRow71 = new Burners.UI.Compounds.ModelRow();
            this.modelRow72 = new Burners.UI.Compounds.ModelRow();
            this.modelRow73 = new Burners.UI.Compounds.ModelRow();
            this.modelRow74 = new Burners.UI.Compounds.ModelRow();
            this.modelRow75 = new Burners.UI.Compounds.ModelRow();
            this.modelRow76 = new Burners.UI.Compounds.ModelRow();
            this.modelRow77 = new Burners.UI.Compounds.ModelRow();
            this.modelRow78 = new Burners.UI.Compounds.ModelRow();
            this.modelRow79 = new Burners.UI.Compounds.ModelRow();
            this.modelRow80 = new Burners.UI.Compounds.ModelRow();
            this.customLabel14 = new Burners.Widgets.CustomLabel();
            this.customLabel15 = new Burners.Widgets.CustomLabel();
            this.customLabel17 = new Burners.Widgets.CustomLabel();
            this.customLabel16 = new Burners.Widgets.CustomLabel();
            this.tabPageScraps21to40 = new System.Windows.Forms.TabPage();
            this.pnlScraps21to40 = new System.Windows.Forms.FlowLayoutPanel();
            this.modelRow41 = new Burners.UI.Compounds.ModelRow();
            this.modelRow42 = new Burners.UI.Compounds.ModelRow();
            this.modelRow43 = new Burners.UI.Compounds.ModelRow();
            this.modelRow44 = new Burners.UI.Compounds.ModelRow();
            this.modelRow45 = new Burners.UI.Compounds.ModelRow();
            this.modelRow46 = new Burners.UI.Compounds.ModelRow();
            this.modelRow47 = new Burners.UI.Compounds.ModelRow();
            this.modelRow48 = new Burners.UI.Compounds.ModelRow();
            this.modelRow49 = new Burners.UI.Compounds.ModelRow();
            this.modelRow50 = new Burners.UI.Compounds.ModelRow();
            this.modelRow51 = new Burners.UI.Compounds.ModelRow();
            this.modelRow52 = new Burners.UI.Compounds.ModelRow();
            this.modelRow53 = new Burners.UI.Compounds.ModelRow();
            this.modelRow54 = new Burners.UI.Compounds.ModelRow();
            this.modelRow55 = new Burners.UI.Compounds.ModelRow();
            this.modelRow56 = new Burners.UI.Compounds.ModelRow();
            this.modelRow57 = new Burners.UI.Compounds.ModelRow();
            this.modelRow58 = new Burners.UI.Compounds.ModelRow();
            this.modelRow59 = new Burners.UI.Compounds.ModelRow();
            this.modelRow60 = new Burners.UI.Compounds.ModelRow();
            this.customLabel18 = new Burners.Widgets.CustomLabel();
            this.customLabel19 = new Burners.Widgets.CustomLabel();
            this.customLabel20 = new Burners.Widgets.CustomLabel();
            this.customLabel21 = new Burners.Widgets.CustomLabel();
            this.tabPageOperationCosts = new System.Windows.Forms.TabPage();
            this.operationCosts = new Burners.UI.Compounds.Configuration.OperationCost();
            this.tabPageMaintenance = new System.Windows.Forms.TabPage();
            this.generalSettings = new Burners.UI.Compounds.Configuration.GeneralSettings();
            this.bevelControl3 = new Burners.Widgets.BevelControl();
            this.customLabel10 = new Burners.Widgets.CustomLabel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.modelRow21 = new Burners.UI.Compounds.ModelRow();
            this.modelRow22 = new Burners.UI.Compounds.ModelRow();
            this.modelRow23 = new Burners.UI.Compounds.ModelRow();
            this.modelRow24 = new Burners.UI.Compounds.ModelRow();
            this.modelRow25 = new Burners.UI.Compounds.ModelRow();
            this.modelRow26 = new Burners.UI.Compounds.ModelRow();
            this.modelRow27 = new Burners.UI.Compounds.ModelRow();
            this.modelRow28 = new Burners.UI.Compounds.ModelRow();
            this.modelRow29 = new Burners.UI.Compounds.ModelRow();
            this.modelRow30 = new Burners.UI.Compounds.ModelRow();
            this.modelRow31 = new Burners.UI.Compounds.ModelRow();
            this.modelRow32 = new Burners.UI.Compounds.ModelRow();
            this.modelRow33 = new Burners.UI.Compounds.ModelRow();
            this.modelRow34 = new Burners.UI.Compounds.ModelRow();
            this.modelRow35 = new Burners.UI.Compounds.ModelRow();
            this.modelRow36 = new Burners.UI.Compounds.ModelRow();
            this.modelRow37 = new Burners.UI.Compounds.ModelRow();
            this.modelRow38 = new Burners.UI.Compounds.ModelRow();
            this.modelRow39 = new Burners.UI.Compounds.ModelRow();
            this.modelRow40 = new Burners.UI.Compounds.ModelRow();
            this.modelToolBar1 = new Burners.UI.Compounds.ModelToolBar();
            this.customLabel11 = new Burners.Widgets.CustomLabel();
            this.customLabel12 = new Burners.Widgets.CustomLabel();
            this.customLabel13 = new Burners.Widgets.CustomLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.dhAccessPrivilege = new Burners.Widgets.Data.DataHolder(this.components);
            this.tabControlConfiguration.SuspendLayout();
            this.tabPageBurners.SuspendLayout();
            this.pnlBurners.SuspendLayout();
            this.tabPagePanels.SuspendLayout();
            this.tabPageScraps.SuspendLayout();
            this.tabControlScraps.SuspendLayout();
            this.tabPageScraps1to20.SuspendLayout();
            this.pnlScraps1to20.SuspendLayout();
            this.tabPageScraps21to40.SuspendLayout();
            this.pnlScraps21to40.SuspendLayout();
            this.tabPageOperationCosts.SuspendLayout();
            this.tabPageMaintenance.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlConfiguration
            // 
            resources.ApplyResources(this.tabControlConfiguration, "tabControlConfiguration");
            this.tabControlConfiguration.Controls.Add(this.tabPageBurners);
            this.tabControlConfiguration.Controls.Add(this.tabPagePanels);
            this.tabControlConfiguration.Controls.Add(this.tabPageScraps);
            this.tabControlConfiguration.Controls.Add(this.tabPageOperationCosts);
            this.tabControlConfiguration.Controls.Add(this.tabPageMaintenance);
            this.tabControlConfiguration.Name = "tabControlConfiguration";
            this.tabControlConfiguration.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControlConfiguration, resources.GetString("tabControlConfiguration.ToolTip"));
            // 
            // tabPageBurners
            // 
            resources.ApplyResources(this.tabPageBurners, "tabPageBurners");
            this.tabPageBurners.Controls.Add(this.bevelControl2);
            this.tabPageBurners.Controls.Add(this.customLabel8);
            this.tabPageBurners.Controls.Add(this.customLabel9);
            this.tabPageBurners.Controls.Add(this.pnlBurners);
            this.tabPageBurners.Controls.Add(this.toolBarBurners);
            this.tabPageBurners.Controls.Add(this.customLabel6);
            this.tabPageBurners.Controls.Add(this.customLabel7);
            this.tabPageBurners.Name = "tabPageBurners";
            this.toolTip.SetToolTip(this.tabPageBurners, resources.GetString("tabPageBurners.ToolTip"));
            this.tabPageBurners.UseVisualStyleBackColor = true;
            // 
            // bevelControl2
            // 
            resources.ApplyResources(this.bevelControl2, "bevelControl2");
            this.bevelControl2.BackColor = System.Drawing.Color.DimGray;
            this.bevelControl2.BevelType = Burners.Widgets.BevelType.BottomRight;
            this.bevelControl2.Name = "bevelControl2";
            this.toolTip.SetToolTip(this.bevelControl2, resources.GetString("bevelControl2.ToolTip"));
            // 
            // customLabel8
            // 
            resources.ApplyResources(this.customLabel8, "customLabel8");
            this.customLabel8.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel8.Name = "customLabel8";
            this.toolTip.SetToolTip(this.customLabel8, resources.GetString("customLabel8.ToolTip"));
            // 
            // customLabel9
            // 
            resources.ApplyResources(this.customLabel9, "customLabel9");
            this.customLabel9.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel9.Name = "customLabel9";
            this.toolTip.SetToolTip(this.customLabel9, resources.GetString("customLabel9.ToolTip"));
            // 
            // pnlBurners
            // 
            resources.ApplyResources(this.pnlBurners, "pnlBurners");
            this.pnlBurners.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBurners.Controls.Add(this.modelRow1);
            this.pnlBurners.Controls.Add(this.modelRow2);
            this.pnlBurners.Controls.Add(this.modelRow3);
            this.pnlBurners.Controls.Add(this.modelRow4);
            this.pnlBurners.Controls.Add(this.modelRow5);
            this.pnlBurners.Controls.Add(this.modelRow6);
            this.pnlBurners.Controls.Add(this.modelRow7);
            this.pnlBurners.Controls.Add(this.modelRow8);
            this.pnlBurners.Controls.Add(this.modelRow9);
            this.pnlBurners.Controls.Add(this.modelRow10);
            this.pnlBurners.Controls.Add(this.modelRow11);
            this.pnlBurners.Controls.Add(this.modelRow12);
            this.pnlBurners.Controls.Add(this.modelRow13);
            this.pnlBurners.Controls.Add(this.modelRow14);
            this.pnlBurners.Controls.Add(this.modelRow15);
            this.pnlBurners.Controls.Add(this.modelRow16);
            this.pnlBurners.Controls.Add(this.modelRow17);
            this.pnlBurners.Controls.Add(this.modelRow18);
            this.pnlBurners.Controls.Add(this.modelRow19);
            this.pnlBurners.Controls.Add(this.modelRow20);
            this.pnlBurners.Name = "pnlBurners";
            this.toolTip.SetToolTip(this.pnlBurners, resources.GetString("pnlBurners.ToolTip"));
            // 
            // modelRow1
            // 
            resources.ApplyResources(this.modelRow1, "modelRow1");
            this.modelRow1.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow1.Editable = true;
            this.modelRow1.Name = "modelRow1";
            this.modelRow1.Path = "Burners{dot}B1";
            this.toolTip.SetToolTip(this.modelRow1, resources.GetString("modelRow1.ToolTip"));
            this.modelRow1.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow2
            // 
            resources.ApplyResources(this.modelRow2, "modelRow2");
            this.modelRow2.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow2.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow2.Editable = true;
            this.modelRow2.Name = "modelRow2";
            this.modelRow2.Path = "Burners{dot}B2";
            this.toolTip.SetToolTip(this.modelRow2, resources.GetString("modelRow2.ToolTip"));
            this.modelRow2.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow3
            // 
            resources.ApplyResources(this.modelRow3, "modelRow3");
            this.modelRow3.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow3.Editable = true;
            this.modelRow3.Name = "modelRow3";
            this.modelRow3.Path = "Burners{dot}B3";
            this.toolTip.SetToolTip(this.modelRow3, resources.GetString("modelRow3.ToolTip"));
            this.modelRow3.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow4
            // 
            resources.ApplyResources(this.modelRow4, "modelRow4");
            this.modelRow4.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow4.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow4.Editable = true;
            this.modelRow4.Name = "modelRow4";
            this.modelRow4.Path = "Burners{dot}B4";
            this.toolTip.SetToolTip(this.modelRow4, resources.GetString("modelRow4.ToolTip"));
            this.modelRow4.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow5
            // 
            resources.ApplyResources(this.modelRow5, "modelRow5");
            this.modelRow5.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow5.Editable = true;
            this.modelRow5.Name = "modelRow5";
            this.modelRow5.Path = "Burners{dot}B5";
            this.toolTip.SetToolTip(this.modelRow5, resources.GetString("modelRow5.ToolTip"));
            this.modelRow5.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow6
            // 
            resources.ApplyResources(this.modelRow6, "modelRow6");
            this.modelRow6.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow6.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow6.Editable = true;
            this.modelRow6.Name = "modelRow6";
            this.modelRow6.Path = "Burners{dot}B6";
            this.toolTip.SetToolTip(this.modelRow6, resources.GetString("modelRow6.ToolTip"));
            this.modelRow6.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow7
            // 
            resources.ApplyResources(this.modelRow7, "modelRow7");
            this.modelRow7.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow7.Editable = true;
            this.modelRow7.Name = "modelRow7";
            this.modelRow7.Path = "Burners{dot}B7";
            this.toolTip.SetToolTip(this.modelRow7, resources.GetString("modelRow7.ToolTip"));
            this.modelRow7.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow8
            // 
            resources.ApplyResources(this.modelRow8, "modelRow8");
            this.modelRow8.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow8.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow8.Editable = true;
            this.modelRow8.Name = "modelRow8";
            this.modelRow8.Path = "Burners{dot}B8";
            this.toolTip.SetToolTip(this.modelRow8, resources.GetString("modelRow8.ToolTip"));
            this.modelRow8.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow9
            // 
            resources.ApplyResources(this.modelRow9, "modelRow9");
            this.modelRow9.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow9.Editable = true;
            this.modelRow9.Name = "modelRow9";
            this.modelRow9.Path = "Burners{dot}B9";
            this.toolTip.SetToolTip(this.modelRow9, resources.GetString("modelRow9.ToolTip"));
            this.modelRow9.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow10
            // 
            resources.ApplyResources(this.modelRow10, "modelRow10");
            this.modelRow10.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow10.Editable = true;
            this.modelRow10.Name = "modelRow10";
            this.modelRow10.Path = "Burners{dot}B10";
            this.toolTip.SetToolTip(this.modelRow10, resources.GetString("modelRow10.ToolTip"));
            this.modelRow10.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow11
            // 
            resources.ApplyResources(this.modelRow11, "modelRow11");
            this.modelRow11.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow11.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow11.Editable = true;
            this.modelRow11.Name = "modelRow11";
            this.modelRow11.Path = "Burners{dot}B11";
            this.toolTip.SetToolTip(this.modelRow11, resources.GetString("modelRow11.ToolTip"));
            this.modelRow11.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow12
            // 
            resources.ApplyResources(this.modelRow12, "modelRow12");
            this.modelRow12.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow12.Editable = true;
            this.modelRow12.Name = "modelRow12";
            this.modelRow12.Path = "Burners{dot}B12";
            this.toolTip.SetToolTip(this.modelRow12, resources.GetString("modelRow12.ToolTip"));
            this.modelRow12.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow13
            // 
            resources.ApplyResources(this.modelRow13, "modelRow13");
            this.modelRow13.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow13.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow13.Editable = true;
            this.modelRow13.Name = "modelRow13";
            this.modelRow13.Path = "Burners{dot}B13";
            this.toolTip.SetToolTip(this.modelRow13, resources.GetString("modelRow13.ToolTip"));
            this.modelRow13.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow14
            // 
            resources.ApplyResources(this.modelRow14, "modelRow14");
            this.modelRow14.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow14.Editable = true;
            this.modelRow14.Name = "modelRow14";
            this.modelRow14.Path = "Burners{dot}B14";
            this.toolTip.SetToolTip(this.modelRow14, resources.GetString("modelRow14.ToolTip"));
            this.modelRow14.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow15
            // 
            resources.ApplyResources(this.modelRow15, "modelRow15");
            this.modelRow15.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow15.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow15.Editable = true;
            this.modelRow15.Name = "modelRow15";
            this.modelRow15.Path = "Burners{dot}B15";
            this.toolTip.SetToolTip(this.modelRow15, resources.GetString("modelRow15.ToolTip"));
            this.modelRow15.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow16
            // 
            resources.ApplyResources(this.modelRow16, "modelRow16");
            this.modelRow16.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow16.Editable = true;
            this.modelRow16.Name = "modelRow16";
            this.modelRow16.Path = "Burners{dot}B16";
            this.toolTip.SetToolTip(this.modelRow16, resources.GetString("modelRow16.ToolTip"));
            this.modelRow16.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow17
            // 
            resources.ApplyResources(this.modelRow17, "modelRow17");
            this.modelRow17.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow17.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow17.Editable = true;
            this.modelRow17.Name = "modelRow17";
            this.modelRow17.Path = "Burners{dot}B17";
            this.toolTip.SetToolTip(this.modelRow17, resources.GetString("modelRow17.ToolTip"));
            this.modelRow17.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow18
            // 
            resources.ApplyResources(this.modelRow18, "modelRow18");
            this.modelRow18.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow18.Editable = true;
            this.modelRow18.Name = "modelRow18";
            this.modelRow18.Path = "Burners{dot}B18";
            this.toolTip.SetToolTip(this.modelRow18, resources.GetString("modelRow18.ToolTip"));
            this.modelRow18.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow19
            // 
            resources.ApplyResources(this.modelRow19, "modelRow19");
            this.modelRow19.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow19.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow19.Editable = true;
            this.modelRow19.Name = "modelRow19";
            this.modelRow19.Path = "Burners{dot}B19";
            this.toolTip.SetToolTip(this.modelRow19, resources.GetString("modelRow19.ToolTip"));
            this.modelRow19.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // modelRow20
            // 
            resources.ApplyResources(this.modelRow20, "modelRow20");
            this.modelRow20.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow20.Editable = true;
            this.modelRow20.Name = "modelRow20";
            this.modelRow20.Path = "Burners{dot}B20";
            this.toolTip.SetToolTip(this.modelRow20, resources.GetString("modelRow20.ToolTip"));
            this.modelRow20.ValueChangedUI += new System.EventHandler(this.Burners_ValueChangedUI);
            // 
            // toolBarBurners
            // 
            resources.ApplyResources(this.toolBarBurners, "toolBarBurners");
            this.toolBarBurners.BasePath = "Edit.BurnersModel";
            this.toolBarBurners.Editable = false;
            this.toolBarBurners.InputStateBaseControl = null;
            this.toolBarBurners.Name = "toolBarBurners";
            this.toolBarBurners.Title = "Burners";
            this.toolTip.SetToolTip(this.toolBarBurners, resources.GetString("toolBarBurners.ToolTip"));
            // 
            // customLabel6
            // 
            resources.ApplyResources(this.customLabel6, "customLabel6");
            this.customLabel6.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel6.Name = "customLabel6";
            this.toolTip.SetToolTip(this.customLabel6, resources.GetString("customLabel6.ToolTip"));
            // 
            // customLabel7
            // 
            resources.ApplyResources(this.customLabel7, "customLabel7");
            this.customLabel7.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel7.Name = "customLabel7";
            this.toolTip.SetToolTip(this.customLabel7, resources.GetString("customLabel7.ToolTip"));
            // 
            // tabPagePanels
            // 
            resources.ApplyResources(this.tabPagePanels, "tabPagePanels");
            this.tabPagePanels.Controls.Add(this.panels);
            this.tabPagePanels.Name = "tabPagePanels";
            this.toolTip.SetToolTip(this.tabPagePanels, resources.GetString("tabPagePanels.ToolTip"));
            this.tabPagePanels.UseVisualStyleBackColor = true;
            // 
            // panels
            // 
            resources.ApplyResources(this.panels, "panels");
            this.panels.Active = true;
            this.panels.Editable = false;
            this.panels.Name = "panels";
            this.toolTip.SetToolTip(this.panels, resources.GetString("panels.ToolTip"));
            // 
            // tabPageScraps
            // 
            resources.ApplyResources(this.tabPageScraps, "tabPageScraps");
            this.tabPageScraps.Controls.Add(this.toolBarScraps);
            this.tabPageScraps.Controls.Add(this.tabControlScraps);
            this.tabPageScraps.Name = "tabPageScraps";
            this.toolTip.SetToolTip(this.tabPageScraps, resources.GetString("tabPageScraps.ToolTip"));
            this.tabPageScraps.UseVisualStyleBackColor = true;
            // 
            // toolBarScraps
            // 
            resources.ApplyResources(this.toolBarScraps, "toolBarScraps");
            this.toolBarScraps.BasePath = "Edit.ScrapsModel";
            this.toolBarScraps.Editable = false;
            this.toolBarScraps.InputStateBaseControl = null;
            this.toolBarScraps.Name = "toolBarScraps";
            this.toolBarScraps.Title = "Scraps";
            this.toolTip.SetToolTip(this.toolBarScraps, resources.GetString("toolBarScraps.ToolTip"));
            // 
            // tabControlScraps
            // 
            resources.ApplyResources(this.tabControlScraps, "tabControlScraps");
            this.tabControlScraps.Controls.Add(this.tabPageScraps1to20);
            this.tabControlScraps.Controls.Add(this.tabPageScraps21to40);
            this.tabControlScraps.Name = "tabControlScraps";
            this.tabControlScraps.SelectedIndex = 0;
            this.toolTip.SetToolTip(this.tabControlScraps, resources.GetString("tabControlScraps.ToolTip"));
            // 
            // tabPageScraps1to20
            // 
            resources.ApplyResources(this.tabPageScraps1to20, "tabPageScraps1to20");
            this.tabPageScraps1to20.Controls.Add(this.pnlScraps1to20);
            this.tabPageScraps1to20.Controls.Add(this.customLabel14);
            this.tabPageScraps1to20.Controls.Add(this.customLabel15);
            this.tabPageScraps1to20.Controls.Add(this.customLabel17);
            this.tabPageScraps1to20.Controls.Add(this.customLabel16);
            this.tabPageScraps1to20.Name = "tabPageScraps1to20";
            this.toolTip.SetToolTip(this.tabPageScraps1to20, resources.GetString("tabPageScraps1to20.ToolTip"));
            this.tabPageScraps1to20.UseVisualStyleBackColor = true;
            // 
            // pnlScraps1to20
            // 
            resources.ApplyResources(this.pnlScraps1to20, "pnlScraps1to20");
            this.pnlScraps1to20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlScraps1to20.Controls.Add(this.modelRow61);
            this.pnlScraps1to20.Controls.Add(this.modelRow62);
            this.pnlScraps1to20.Controls.Add(this.modelRow63);
            this.pnlScraps1to20.Controls.Add(this.modelRow64);
            this.pnlScraps1to20.Controls.Add(this.modelRow65);
            this.pnlScraps1to20.Controls.Add(this.modelRow66);
            this.pnlScraps1to20.Controls.Add(this.modelRow67);
            this.pnlScraps1to20.Controls.Add(this.modelRow68);
            this.pnlScraps1to20.Controls.Add(this.modelRow69);
            this.pnlScraps1to20.Controls.Add(this.modelRow70);
            this.pnlScraps1to20.Controls.Add(this.modelRow71);
            this.pnlScraps1to20.Controls.Add(this.modelRow72);
            this.pnlScraps1to20.Controls.Add(this.modelRow73);
            this.pnlScraps1to20.Controls.Add(this.modelRow74);
            this.pnlScraps1to20.Controls.Add(this.modelRow75);
            this.pnlScraps1to20.Controls.Add(this.modelRow76);
            this.pnlScraps1to20.Controls.Add(this.modelRow77);
            this.pnlScraps1to20.Controls.Add(this.modelRow78);
            this.pnlScraps1to20.Controls.Add(this.modelRow79);
            this.pnlScraps1to20.Controls.Add(this.modelRow80);
            this.pnlScraps1to20.Name = "pnlScraps1to20";
            this.toolTip.SetToolTip(this.pnlScraps1to20, resources.GetString("pnlScraps1to20.ToolTip"));
            // 
            // modelRow61
            // 
            resources.ApplyResources(this.modelRow61, "modelRow61");
            this.modelRow61.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow61.Editable = true;
            this.modelRow61.Name = "modelRow61";
            this.modelRow61.Path = "Scraps{dot}Scrap1";
            this.toolTip.SetToolTip(this.modelRow61, resources.GetString("modelRow61.ToolTip"));
            this.modelRow61.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow62
            // 
            resources.ApplyResources(this.modelRow62, "modelRow62");
            this.modelRow62.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow62.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow62.Editable = true;
            this.modelRow62.Name = "modelRow62";
            this.modelRow62.Path = "Scraps{dot}Scrap2";
            this.toolTip.SetToolTip(this.modelRow62, resources.GetString("modelRow62.ToolTip"));
            this.modelRow62.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow63
            // 
            resources.ApplyResources(this.modelRow63, "modelRow63");
            this.modelRow63.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow63.Editable = true;
            this.modelRow63.Name = "modelRow63";
            this.modelRow63.Path = "Scraps{dot}Scrap3";
            this.toolTip.SetToolTip(this.modelRow63, resources.GetString("modelRow63.ToolTip"));
            this.modelRow63.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow64
            // 
            resources.ApplyResources(this.modelRow64, "modelRow64");
            this.modelRow64.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow64.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow64.Editable = true;
            this.modelRow64.Name = "modelRow64";
            this.modelRow64.Path = "Scraps{dot}Scrap4";
            this.toolTip.SetToolTip(this.modelRow64, resources.GetString("modelRow64.ToolTip"));
            this.modelRow64.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow65
            // 
            resources.ApplyResources(this.modelRow65, "modelRow65");
            this.modelRow65.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow65.Editable = true;
            this.modelRow65.Name = "modelRow65";
            this.modelRow65.Path = "Scraps{dot}Scrap5";
            this.toolTip.SetToolTip(this.modelRow65, resources.GetString("modelRow65.ToolTip"));
            this.modelRow65.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow66
            // 
            resources.ApplyResources(this.modelRow66, "modelRow66");
            this.modelRow66.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow66.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow66.Editable = true;
            this.modelRow66.Name = "modelRow66";
            this.modelRow66.Path = "Scraps{dot}Scrap6";
            this.toolTip.SetToolTip(this.modelRow66, resources.GetString("modelRow66.ToolTip"));
            this.modelRow66.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow67
            // 
            resources.ApplyResources(this.modelRow67, "modelRow67");
            this.modelRow67.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow67.Editable = true;
            this.modelRow67.Name = "modelRow67";
            this.modelRow67.Path = "Scraps{dot}Scrap7";
            this.toolTip.SetToolTip(this.modelRow67, resources.GetString("modelRow67.ToolTip"));
            this.modelRow67.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow68
            // 
            resources.ApplyResources(this.modelRow68, "modelRow68");
            this.modelRow68.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow68.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow68.Editable = true;
            this.modelRow68.Name = "modelRow68";
            this.modelRow68.Path = "Scraps{dot}Scrap8";
            this.toolTip.SetToolTip(this.modelRow68, resources.GetString("modelRow68.ToolTip"));
            this.modelRow68.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow69
            // 
            resources.ApplyResources(this.modelRow69, "modelRow69");
            this.modelRow69.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow69.Editable = true;
            this.modelRow69.Name = "modelRow69";
            this.modelRow69.Path = "Scraps{dot}Scrap9";
            this.toolTip.SetToolTip(this.modelRow69, resources.GetString("modelRow69.ToolTip"));
            this.modelRow69.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow70
            // 
            resources.ApplyResources(this.modelRow70, "modelRow70");
            this.modelRow70.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow70.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow70.Editable = true;
            this.pnlScraps1to20.SetFlowBreak(this.modelRow70, true);
            this.modelRow70.Name = "modelRow70";
            this.modelRow70.Path = "Scraps{dot}Scrap10";
            this.toolTip.SetToolTip(this.modelRow70, resources.GetString("modelRow70.ToolTip"));
            this.modelRow70.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow71
            // 
            resources.ApplyResources(this.modelRow71, "modelRow71");
            this.modelRow71.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow71.Editable = true;
            this.modelRow71.Name = "modelRow71";
            this.modelRow71.Path = "Scraps{dot}Scrap11";
            this.toolTip.SetToolTip(this.modelRow71, resources.GetString("modelRow71.ToolTip"));
            this.modelRow71.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow72
            // 
            resources.ApplyResources(this.modelRow72, "modelRow72");
            this.modelRow72.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow72.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow72.Editable = true;
            this.modelRow72.Name = "modelRow72";
            this.modelRow72.Path = "Scraps{dot}Scrap12";
            this.toolTip.SetToolTip(this.modelRow72, resources.GetString("modelRow72.ToolTip"));
            this.modelRow72.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow73
            // 
            resources.ApplyResources(this.modelRow73, "modelRow73");
            this.modelRow73.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow73.Editable = true;
            this.modelRow73.Name = "modelRow73";
            this.modelRow73.Path = "Scraps{dot}Scrap13";
            this.toolTip.SetToolTip(this.modelRow73, resources.GetString("modelRow73.ToolTip"));
            this.modelRow73.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow74
            // 
            resources.ApplyResources(this.modelRow74, "modelRow74");
            this.modelRow74.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow74.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow74.Editable = true;
            this.modelRow74.Name = "modelRow74";
            this.modelRow74.Path = "Scraps{dot}Scrap14";
            this.toolTip.SetToolTip(this.modelRow74, resources.GetString("modelRow74.ToolTip"));
            this.modelRow74.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow75
            // 
            resources.ApplyResources(this.modelRow75, "modelRow75");
            this.modelRow75.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow75.Editable = true;
            this.modelRow75.Name = "modelRow75";
            this.modelRow75.Path = "Scraps{dot}Scrap15";
            this.toolTip.SetToolTip(this.modelRow75, resources.GetString("modelRow75.ToolTip"));
            this.modelRow75.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow76
            // 
            resources.ApplyResources(this.modelRow76, "modelRow76");
            this.modelRow76.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow76.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow76.Editable = true;
            this.modelRow76.Name = "modelRow76";
            this.modelRow76.Path = "Scraps{dot}Scrap16";
            this.toolTip.SetToolTip(this.modelRow76, resources.GetString("modelRow76.ToolTip"));
            this.modelRow76.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow77
            // 
            resources.ApplyResources(this.modelRow77, "modelRow77");
            this.modelRow77.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow77.Editable = true;
            this.modelRow77.Name = "modelRow77";
            this.modelRow77.Path = "Scraps{dot}Scrap17";
            this.toolTip.SetToolTip(this.modelRow77, resources.GetString("modelRow77.ToolTip"));
            this.modelRow77.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow78
            // 
            resources.ApplyResources(this.modelRow78, "modelRow78");
            this.modelRow78.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow78.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow78.Editable = true;
            this.modelRow78.Name = "modelRow78";
            this.modelRow78.Path = "Scraps{dot}Scrap18";
            this.toolTip.SetToolTip(this.modelRow78, resources.GetString("modelRow78.ToolTip"));
            this.modelRow78.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow79
            // 
            resources.ApplyResources(this.modelRow79, "modelRow79");
            this.modelRow79.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow79.Editable = true;
            this.modelRow79.Name = "modelRow79";
            this.modelRow79.Path = "Scraps{dot}Scrap19";
            this.toolTip.SetToolTip(this.modelRow79, resources.GetString("modelRow79.ToolTip"));
            this.modelRow79.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow80
            // 
            resources.ApplyResources(this.modelRow80, "modelRow80");
            this.modelRow80.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow80.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow80.Editable = true;
            this.pnlScraps1to20.SetFlowBreak(this.modelRow80, true);
            this.modelRow80.Name = "modelRow80";
            this.modelRow80.Path = "Scraps{dot}Scrap20";
            this.toolTip.SetToolTip(this.modelRow80, resources.GetString("modelRow80.ToolTip"));
            this.modelRow80.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // customLabel14
            // 
            resources.ApplyResources(this.customLabel14, "customLabel14");
            this.customLabel14.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel14.Name = "customLabel14";
            this.toolTip.SetToolTip(this.customLabel14, resources.GetString("customLabel14.ToolTip"));
            // 
            // customLabel15
            // 
            resources.ApplyResources(this.customLabel15, "customLabel15");
            this.customLabel15.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel15.Name = "customLabel15";
            this.toolTip.SetToolTip(this.customLabel15, resources.GetString("customLabel15.ToolTip"));
            // 
            // customLabel17
            // 
            resources.ApplyResources(this.customLabel17, "customLabel17");
            this.customLabel17.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel17.Name = "customLabel17";
            this.toolTip.SetToolTip(this.customLabel17, resources.GetString("customLabel17.ToolTip"));
            // 
            // customLabel16
            // 
            resources.ApplyResources(this.customLabel16, "customLabel16");
            this.customLabel16.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel16.Name = "customLabel16";
            this.toolTip.SetToolTip(this.customLabel16, resources.GetString("customLabel16.ToolTip"));
            // 
            // tabPageScraps21to40
            // 
            resources.ApplyResources(this.tabPageScraps21to40, "tabPageScraps21to40");
            this.tabPageScraps21to40.Controls.Add(this.pnlScraps21to40);
            this.tabPageScraps21to40.Controls.Add(this.customLabel18);
            this.tabPageScraps21to40.Controls.Add(this.customLabel19);
            this.tabPageScraps21to40.Controls.Add(this.customLabel20);
            this.tabPageScraps21to40.Controls.Add(this.customLabel21);
            this.tabPageScraps21to40.Name = "tabPageScraps21to40";
            this.toolTip.SetToolTip(this.tabPageScraps21to40, resources.GetString("tabPageScraps21to40.ToolTip"));
            this.tabPageScraps21to40.UseVisualStyleBackColor = true;
            // 
            // pnlScraps21to40
            // 
            resources.ApplyResources(this.pnlScraps21to40, "pnlScraps21to40");
            this.pnlScraps21to40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlScraps21to40.Controls.Add(this.modelRow41);
            this.pnlScraps21to40.Controls.Add(this.modelRow42);
            this.pnlScraps21to40.Controls.Add(this.modelRow43);
            this.pnlScraps21to40.Controls.Add(this.modelRow44);
            this.pnlScraps21to40.Controls.Add(this.modelRow45);
            this.pnlScraps21to40.Controls.Add(this.modelRow46);
            this.pnlScraps21to40.Controls.Add(this.modelRow47);
            this.pnlScraps21to40.Controls.Add(this.modelRow48);
            this.pnlScraps21to40.Controls.Add(this.modelRow49);
            this.pnlScraps21to40.Controls.Add(this.modelRow50);
            this.pnlScraps21to40.Controls.Add(this.modelRow51);
            this.pnlScraps21to40.Controls.Add(this.modelRow52);
            this.pnlScraps21to40.Controls.Add(this.modelRow53);
            this.pnlScraps21to40.Controls.Add(this.modelRow54);
            this.pnlScraps21to40.Controls.Add(this.modelRow55);
            this.pnlScraps21to40.Controls.Add(this.modelRow56);
            this.pnlScraps21to40.Controls.Add(this.modelRow57);
            this.pnlScraps21to40.Controls.Add(this.modelRow58);
            this.pnlScraps21to40.Controls.Add(this.modelRow59);
            this.pnlScraps21to40.Controls.Add(this.modelRow60);
            this.pnlScraps21to40.Name = "pnlScraps21to40";
            this.toolTip.SetToolTip(this.pnlScraps21to40, resources.GetString("pnlScraps21to40.ToolTip"));
            // 
            // modelRow41
            // 
            resources.ApplyResources(this.modelRow41, "modelRow41");
            this.modelRow41.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow41.Editable = true;
            this.modelRow41.Name = "modelRow41";
            this.modelRow41.Path = "Scraps{dot}Scrap21";
            this.toolTip.SetToolTip(this.modelRow41, resources.GetString("modelRow41.ToolTip"));
            this.modelRow41.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow42
            // 
            resources.ApplyResources(this.modelRow42, "modelRow42");
            this.modelRow42.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow42.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow42.Editable = true;
            this.modelRow42.Name = "modelRow42";
            this.modelRow42.Path = "Scraps{dot}Scrap22";
            this.toolTip.SetToolTip(this.modelRow42, resources.GetString("modelRow42.ToolTip"));
            this.modelRow42.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow43
            // 
            resources.ApplyResources(this.modelRow43, "modelRow43");
            this.modelRow43.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow43.Editable = true;
            this.modelRow43.Name = "modelRow43";
            this.modelRow43.Path = "Scraps{dot}Scrap23";
            this.toolTip.SetToolTip(this.modelRow43, resources.GetString("modelRow43.ToolTip"));
            this.modelRow43.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow44
            // 
            resources.ApplyResources(this.modelRow44, "modelRow44");
            this.modelRow44.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow44.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow44.Editable = true;
            this.modelRow44.Name = "modelRow44";
            this.modelRow44.Path = "Scraps{dot}Scrap24";
            this.toolTip.SetToolTip(this.modelRow44, resources.GetString("modelRow44.ToolTip"));
            this.modelRow44.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow45
            // 
            resources.ApplyResources(this.modelRow45, "modelRow45");
            this.modelRow45.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow45.Editable = true;
            this.modelRow45.Name = "modelRow45";
            this.modelRow45.Path = "Scraps{dot}Scrap25";
            this.toolTip.SetToolTip(this.modelRow45, resources.GetString("modelRow45.ToolTip"));
            this.modelRow45.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow46
            // 
            resources.ApplyResources(this.modelRow46, "modelRow46");
            this.modelRow46.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow46.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow46.Editable = true;
            this.modelRow46.Name = "modelRow46";
            this.modelRow46.Path = "Scraps{dot}Scrap26";
            this.toolTip.SetToolTip(this.modelRow46, resources.GetString("modelRow46.ToolTip"));
            this.modelRow46.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow47
            // 
            resources.ApplyResources(this.modelRow47, "modelRow47");
            this.modelRow47.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow47.Editable = true;
            this.modelRow47.Name = "modelRow47";
            this.modelRow47.Path = "Scraps{dot}Scrap27";
            this.toolTip.SetToolTip(this.modelRow47, resources.GetString("modelRow47.ToolTip"));
            this.modelRow47.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow48
            // 
            resources.ApplyResources(this.modelRow48, "modelRow48");
            this.modelRow48.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow48.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow48.Editable = true;
            this.modelRow48.Name = "modelRow48";
            this.modelRow48.Path = "Scraps{dot}Scrap28";
            this.toolTip.SetToolTip(this.modelRow48, resources.GetString("modelRow48.ToolTip"));
            this.modelRow48.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow49
            // 
            resources.ApplyResources(this.modelRow49, "modelRow49");
            this.modelRow49.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow49.Editable = true;
            this.modelRow49.Name = "modelRow49";
            this.modelRow49.Path = "Scraps{dot}Scrap29";
            this.toolTip.SetToolTip(this.modelRow49, resources.GetString("modelRow49.ToolTip"));
            this.modelRow49.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow50
            // 
            resources.ApplyResources(this.modelRow50, "modelRow50");
            this.modelRow50.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow50.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow50.Editable = true;
            this.pnlScraps21to40.SetFlowBreak(this.modelRow50, true);
            this.modelRow50.Name = "modelRow50";
            this.modelRow50.Path = "Scraps{dot}Scrap30";
            this.toolTip.SetToolTip(this.modelRow50, resources.GetString("modelRow50.ToolTip"));
            this.modelRow50.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow51
            // 
            resources.ApplyResources(this.modelRow51, "modelRow51");
            this.modelRow51.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow51.Editable = true;
            this.modelRow51.Name = "modelRow51";
            this.modelRow51.Path = "Scraps{dot}Scrap31";
            this.toolTip.SetToolTip(this.modelRow51, resources.GetString("modelRow51.ToolTip"));
            this.modelRow51.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow52
            // 
            resources.ApplyResources(this.modelRow52, "modelRow52");
            this.modelRow52.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow52.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow52.Editable = true;
            this.modelRow52.Name = "modelRow52";
            this.modelRow52.Path = "Scraps{dot}Scrap32";
            this.toolTip.SetToolTip(this.modelRow52, resources.GetString("modelRow52.ToolTip"));
            this.modelRow52.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow53
            // 
            resources.ApplyResources(this.modelRow53, "modelRow53");
            this.modelRow53.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow53.Editable = true;
            this.modelRow53.Name = "modelRow53";
            this.modelRow53.Path = "Scraps{dot}Scrap33";
            this.toolTip.SetToolTip(this.modelRow53, resources.GetString("modelRow53.ToolTip"));
            this.modelRow53.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow54
            // 
            resources.ApplyResources(this.modelRow54, "modelRow54");
            this.modelRow54.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow54.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow54.Editable = true;
            this.modelRow54.Name = "modelRow54";
            this.modelRow54.Path = "Scraps{dot}Scrap34";
            this.toolTip.SetToolTip(this.modelRow54, resources.GetString("modelRow54.ToolTip"));
            this.modelRow54.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow55
            // 
            resources.ApplyResources(this.modelRow55, "modelRow55");
            this.modelRow55.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow55.Editable = true;
            this.modelRow55.Name = "modelRow55";
            this.modelRow55.Path = "Scraps{dot}Scrap35";
            this.toolTip.SetToolTip(this.modelRow55, resources.GetString("modelRow55.ToolTip"));
            this.modelRow55.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow56
            // 
            resources.ApplyResources(this.modelRow56, "modelRow56");
            this.modelRow56.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow56.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow56.Editable = true;
            this.modelRow56.Name = "modelRow56";
            this.modelRow56.Path = "Scraps{dot}Scrap36";
            this.toolTip.SetToolTip(this.modelRow56, resources.GetString("modelRow56.ToolTip"));
            this.modelRow56.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow57
            // 
            resources.ApplyResources(this.modelRow57, "modelRow57");
            this.modelRow57.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow57.Editable = true;
            this.modelRow57.Name = "modelRow57";
            this.modelRow57.Path = "Scraps{dot}Scrap37";
            this.toolTip.SetToolTip(this.modelRow57, resources.GetString("modelRow57.ToolTip"));
            this.modelRow57.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow58
            // 
            resources.ApplyResources(this.modelRow58, "modelRow58");
            this.modelRow58.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow58.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow58.Editable = true;
            this.modelRow58.Name = "modelRow58";
            this.modelRow58.Path = "Scraps{dot}Scrap38";
            this.toolTip.SetToolTip(this.modelRow58, resources.GetString("modelRow58.ToolTip"));
            this.modelRow58.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow59
            // 
            resources.ApplyResources(this.modelRow59, "modelRow59");
            this.modelRow59.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow59.Editable = true;
            this.modelRow59.Name = "modelRow59";
            this.modelRow59.Path = "Scraps{dot}Scrap39";
            this.toolTip.SetToolTip(this.modelRow59, resources.GetString("modelRow59.ToolTip"));
            this.modelRow59.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // modelRow60
            // 
            resources.ApplyResources(this.modelRow60, "modelRow60");
            this.modelRow60.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow60.BasePath = "Edit.ScrapsModel.Scraps";
            this.modelRow60.Editable = true;
            this.pnlScraps21to40.SetFlowBreak(this.modelRow60, true);
            this.modelRow60.Name = "modelRow60";
            this.modelRow60.Path = "Scraps{dot}Scrap40";
            this.toolTip.SetToolTip(this.modelRow60, resources.GetString("modelRow60.ToolTip"));
            this.modelRow60.ValueChangedUI += new System.EventHandler(this.Scraps_ValueChangedUI);
            // 
            // customLabel18
            // 
            resources.ApplyResources(this.customLabel18, "customLabel18");
            this.customLabel18.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel18.Name = "customLabel18";
            this.toolTip.SetToolTip(this.customLabel18, resources.GetString("customLabel18.ToolTip"));
            // 
            // customLabel19
            // 
            resources.ApplyResources(this.customLabel19, "customLabel19");
            this.customLabel19.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel19.Name = "customLabel19";
            this.toolTip.SetToolTip(this.customLabel19, resources.GetString("customLabel19.ToolTip"));
            // 
            // customLabel20
            // 
            resources.ApplyResources(this.customLabel20, "customLabel20");
            this.customLabel20.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel20.Name = "customLabel20";
            this.toolTip.SetToolTip(this.customLabel20, resources.GetString("customLabel20.ToolTip"));
            // 
            // customLabel21
            // 
            resources.ApplyResources(this.customLabel21, "customLabel21");
            this.customLabel21.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel21.Name = "customLabel21";
            this.toolTip.SetToolTip(this.customLabel21, resources.GetString("customLabel21.ToolTip"));
            // 
            // tabPageOperationCosts
            // 
            resources.ApplyResources(this.tabPageOperationCosts, "tabPageOperationCosts");
            this.tabPageOperationCosts.Controls.Add(this.operationCosts);
            this.tabPageOperationCosts.Name = "tabPageOperationCosts";
            this.toolTip.SetToolTip(this.tabPageOperationCosts, resources.GetString("tabPageOperationCosts.ToolTip"));
            this.tabPageOperationCosts.UseVisualStyleBackColor = true;
            // 
            // operationCosts
            // 
            resources.ApplyResources(this.operationCosts, "operationCosts");
            this.operationCosts.Active = true;
            this.operationCosts.Editable = false;
            this.operationCosts.Name = "operationCosts";
            this.toolTip.SetToolTip(this.operationCosts, resources.GetString("operationCosts.ToolTip"));
            // 
            // tabPageMaintenance
            // 
            resources.ApplyResources(this.tabPageMaintenance, "tabPageMaintenance");
            this.tabPageMaintenance.Controls.Add(this.generalSettings);
            this.tabPageMaintenance.Name = "tabPageMaintenance";
            this.toolTip.SetToolTip(this.tabPageMaintenance, resources.GetString("tabPageMaintenance.ToolTip"));
            this.tabPageMaintenance.UseVisualStyleBackColor = true;
            // 
            // generalSettings
            // 
            resources.ApplyResources(this.generalSettings, "generalSettings");
            this.generalSettings.Active = true;
            this.generalSettings.Editable = false;
            this.generalSettings.Name = "generalSettings";
            this.toolTip.SetToolTip(this.generalSettings, resources.GetString("generalSettings.ToolTip"));
            // 
            // bevelControl3
            // 
            resources.ApplyResources(this.bevelControl3, "bevelControl3");
            this.bevelControl3.BackColor = System.Drawing.Color.DimGray;
            this.bevelControl3.BevelType = Burners.Widgets.BevelType.BottomRight;
            this.bevelControl3.Name = "bevelControl3";
            this.toolTip.SetToolTip(this.bevelControl3, resources.GetString("bevelControl3.ToolTip"));
            // 
            // customLabel10
            // 
            resources.ApplyResources(this.customLabel10, "customLabel10");
            this.customLabel10.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel10.Name = "customLabel10";
            this.toolTip.SetToolTip(this.customLabel10, resources.GetString("customLabel10.ToolTip"));
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel3.Controls.Add(this.modelRow21);
            this.flowLayoutPanel3.Controls.Add(this.modelRow22);
            this.flowLayoutPanel3.Controls.Add(this.modelRow23);
            this.flowLayoutPanel3.Controls.Add(this.modelRow24);
            this.flowLayoutPanel3.Controls.Add(this.modelRow25);
            this.flowLayoutPanel3.Controls.Add(this.modelRow26);
            this.flowLayoutPanel3.Controls.Add(this.modelRow27);
            this.flowLayoutPanel3.Controls.Add(this.modelRow28);
            this.flowLayoutPanel3.Controls.Add(this.modelRow29);
            this.flowLayoutPanel3.Controls.Add(this.modelRow30);
            this.flowLayoutPanel3.Controls.Add(this.modelRow31);
            this.flowLayoutPanel3.Controls.Add(this.modelRow32);
            this.flowLayoutPanel3.Controls.Add(this.modelRow33);
            this.flowLayoutPanel3.Controls.Add(this.modelRow34);
            this.flowLayoutPanel3.Controls.Add(this.modelRow35);
            this.flowLayoutPanel3.Controls.Add(this.modelRow36);
            this.flowLayoutPanel3.Controls.Add(this.modelRow37);
            this.flowLayoutPanel3.Controls.Add(this.modelRow38);
            this.flowLayoutPanel3.Controls.Add(this.modelRow39);
            this.flowLayoutPanel3.Controls.Add(this.modelRow40);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.toolTip.SetToolTip(this.flowLayoutPanel3, resources.GetString("flowLayoutPanel3.ToolTip"));
            // 
            // modelRow21
            // 
            resources.ApplyResources(this.modelRow21, "modelRow21");
            this.modelRow21.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow21.Editable = true;
            this.modelRow21.Name = "modelRow21";
            this.modelRow21.Path = "Burners{dot}B1";
            this.toolTip.SetToolTip(this.modelRow21, resources.GetString("modelRow21.ToolTip"));
            // 
            // modelRow22
            // 
            resources.ApplyResources(this.modelRow22, "modelRow22");
            this.modelRow22.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow22.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow22.Editable = true;
            this.modelRow22.Name = "modelRow22";
            this.modelRow22.Path = "Burners{dot}B2";
            this.toolTip.SetToolTip(this.modelRow22, resources.GetString("modelRow22.ToolTip"));
            // 
            // modelRow23
            // 
            resources.ApplyResources(this.modelRow23, "modelRow23");
            this.modelRow23.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow23.Editable = true;
            this.modelRow23.Name = "modelRow23";
            this.modelRow23.Path = "Burners{dot}B3";
            this.toolTip.SetToolTip(this.modelRow23, resources.GetString("modelRow23.ToolTip"));
            // 
            // modelRow24
            // 
            resources.ApplyResources(this.modelRow24, "modelRow24");
            this.modelRow24.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow24.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow24.Editable = true;
            this.modelRow24.Name = "modelRow24";
            this.modelRow24.Path = "Burners{dot}B4";
            this.toolTip.SetToolTip(this.modelRow24, resources.GetString("modelRow24.ToolTip"));
            // 
            // modelRow25
            // 
            resources.ApplyResources(this.modelRow25, "modelRow25");
            this.modelRow25.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow25.Editable = true;
            this.modelRow25.Name = "modelRow25";
            this.modelRow25.Path = "Burners{dot}B5";
            this.toolTip.SetToolTip(this.modelRow25, resources.GetString("modelRow25.ToolTip"));
            // 
            // modelRow26
            // 
            resources.ApplyResources(this.modelRow26, "modelRow26");
            this.modelRow26.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow26.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow26.Editable = true;
            this.modelRow26.Name = "modelRow26";
            this.modelRow26.Path = "Burners{dot}B6";
            this.toolTip.SetToolTip(this.modelRow26, resources.GetString("modelRow26.ToolTip"));
            // 
            // modelRow27
            // 
            resources.ApplyResources(this.modelRow27, "modelRow27");
            this.modelRow27.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow27.Editable = true;
            this.modelRow27.Name = "modelRow27";
            this.modelRow27.Path = "Burners{dot}B7";
            this.toolTip.SetToolTip(this.modelRow27, resources.GetString("modelRow27.ToolTip"));
            // 
            // modelRow28
            // 
            resources.ApplyResources(this.modelRow28, "modelRow28");
            this.modelRow28.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow28.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow28.Editable = true;
            this.modelRow28.Name = "modelRow28";
            this.modelRow28.Path = "Burners{dot}B8";
            this.toolTip.SetToolTip(this.modelRow28, resources.GetString("modelRow28.ToolTip"));
            // 
            // modelRow29
            // 
            resources.ApplyResources(this.modelRow29, "modelRow29");
            this.modelRow29.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow29.Editable = true;
            this.modelRow29.Name = "modelRow29";
            this.modelRow29.Path = "Burners{dot}B9";
            this.toolTip.SetToolTip(this.modelRow29, resources.GetString("modelRow29.ToolTip"));
            // 
            // modelRow30
            // 
            resources.ApplyResources(this.modelRow30, "modelRow30");
            this.modelRow30.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow30.Editable = true;
            this.modelRow30.Name = "modelRow30";
            this.modelRow30.Path = "Burners{dot}B10";
            this.toolTip.SetToolTip(this.modelRow30, resources.GetString("modelRow30.ToolTip"));
            // 
            // modelRow31
            // 
            resources.ApplyResources(this.modelRow31, "modelRow31");
            this.modelRow31.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow31.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow31.Editable = true;
            this.modelRow31.Name = "modelRow31";
            this.modelRow31.Path = "Burners{dot}B11";
            this.toolTip.SetToolTip(this.modelRow31, resources.GetString("modelRow31.ToolTip"));
            // 
            // modelRow32
            // 
            resources.ApplyResources(this.modelRow32, "modelRow32");
            this.modelRow32.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow32.Editable = true;
            this.modelRow32.Name = "modelRow32";
            this.modelRow32.Path = "Burners{dot}B12";
            this.toolTip.SetToolTip(this.modelRow32, resources.GetString("modelRow32.ToolTip"));
            // 
            // modelRow33
            // 
            resources.ApplyResources(this.modelRow33, "modelRow33");
            this.modelRow33.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow33.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow33.Editable = true;
            this.modelRow33.Name = "modelRow33";
            this.modelRow33.Path = "Burners{dot}B13";
            this.toolTip.SetToolTip(this.modelRow33, resources.GetString("modelRow33.ToolTip"));
            // 
            // modelRow34
            // 
            resources.ApplyResources(this.modelRow34, "modelRow34");
            this.modelRow34.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow34.Editable = true;
            this.modelRow34.Name = "modelRow34";
            this.modelRow34.Path = "Burners{dot}B14";
            this.toolTip.SetToolTip(this.modelRow34, resources.GetString("modelRow34.ToolTip"));
            // 
            // modelRow35
            // 
            resources.ApplyResources(this.modelRow35, "modelRow35");
            this.modelRow35.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow35.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow35.Editable = true;
            this.modelRow35.Name = "modelRow35";
            this.modelRow35.Path = "Burners{dot}B15";
            this.toolTip.SetToolTip(this.modelRow35, resources.GetString("modelRow35.ToolTip"));
            // 
            // modelRow36
            // 
            resources.ApplyResources(this.modelRow36, "modelRow36");
            this.modelRow36.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow36.Editable = true;
            this.modelRow36.Name = "modelRow36";
            this.modelRow36.Path = "Burners{dot}B16";
            this.toolTip.SetToolTip(this.modelRow36, resources.GetString("modelRow36.ToolTip"));
            // 
            // modelRow37
            // 
            resources.ApplyResources(this.modelRow37, "modelRow37");
            this.modelRow37.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow37.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow37.Editable = true;
            this.modelRow37.Name = "modelRow37";
            this.modelRow37.Path = "Burners{dot}B17";
            this.toolTip.SetToolTip(this.modelRow37, resources.GetString("modelRow37.ToolTip"));
            // 
            // modelRow38
            // 
            resources.ApplyResources(this.modelRow38, "modelRow38");
            this.modelRow38.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow38.Editable = true;
            this.modelRow38.Name = "modelRow38";
            this.modelRow38.Path = "Burners{dot}B18";
            this.toolTip.SetToolTip(this.modelRow38, resources.GetString("modelRow38.ToolTip"));
            // 
            // modelRow39
            // 
            resources.ApplyResources(this.modelRow39, "modelRow39");
            this.modelRow39.BackColor = System.Drawing.Color.Gainsboro;
            this.modelRow39.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow39.Editable = true;
            this.modelRow39.Name = "modelRow39";
            this.modelRow39.Path = "Burners{dot}B19";
            this.toolTip.SetToolTip(this.modelRow39, resources.GetString("modelRow39.ToolTip"));
            // 
            // modelRow40
            // 
            resources.ApplyResources(this.modelRow40, "modelRow40");
            this.modelRow40.BasePath = "Edit.BurnersModel.Burners";
            this.modelRow40.Editable = true;
            this.modelRow40.Name = "modelRow40";
            this.modelRow40.Path = "Burners{dot}B20";
            this.toolTip.SetToolTip(this.modelRow40, resources.GetString("modelRow40.ToolTip"));
            // 
            // modelToolBar1
            // 
            resources.ApplyResources(this.modelToolBar1, "modelToolBar1");
            this.modelToolBar1.BasePath = "Edit.BurnersModel";
            this.modelToolBar1.Editable = true;
            this.modelToolBar1.InputStateBaseControl = null;
            this.modelToolBar1.Name = "modelToolBar1";
            this.modelToolBar1.Title = "Burners";
            this.toolTip.SetToolTip(this.modelToolBar1, resources.GetString("modelToolBar1.ToolTip"));
            // 
            // customLabel11
            // 
            resources.ApplyResources(this.customLabel11, "customLabel11");
            this.customLabel11.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel11.Name = "customLabel11";
            this.toolTip.SetToolTip(this.customLabel11, resources.GetString("customLabel11.ToolTip"));
            // 
            // customLabel12
            // 
            resources.ApplyResources(this.customLabel12, "customLabel12");
            this.customLabel12.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel12.Name = "customLabel12";
            this.toolTip.SetToolTip(this.customLabel12, resources.GetString("customLabel12.ToolTip"));
            // 
            // customLabel13
            // 
            resources.ApplyResources(this.customLabel13, "customLabel13");
            this.customLabel13.BackColor2 = System.Drawing.Color.Gainsboro;
            this.customLabel13.Name = "customLabel13";
            this.toolTip.SetToolTip(this.customLabel13, resources.GetString("customLabel13.ToolTip"));
            // 
            // dhAccessPrivilege
            // 
            this.dhAccessPrivilege.DataSourcePath = "Access.Privilege";
            this.dhAccessPrivilege.ValueChanged += new System.EventHandler(this.dhAccessPrivilege_ValueChanged);
            // 
            // Configuration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControlConfiguration);
            this.Name = "Configuration";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Controls.SetChildIndex(this.tabControlConfiguration, 0);
            this.tabControlConfiguration.ResumeLayout(false);
            this.tabPageBurners.ResumeLayout(false);
            this.pnlBurners.ResumeLayout(false);
            this.tabPagePanels.ResumeLayout(false);
            this.tabPageScraps.ResumeLayout(false);
            this.tabControlScraps.ResumeLayout(false);
            this.tabPageScraps1to20.ResumeLayout(false);
            this.pnlScraps1to20.ResumeLayout(false);
            this.tabPageScraps21to40.ResumeLayout(false);
            this.pnlScraps21to40.ResumeLayout(false);
            this.tabPageOperationCosts.ResumeLayout(false);
            this.tabPageMaintenance.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl tabControlConfiguration;
        private System.Windows.Forms.TabPage tabPageBurners;
        private System.Windows.Forms.TabPage tabPageScraps;
        private Burners.Widgets.CustomLabel customLabel6;
        private Burners.Widgets.CustomLabel customLabel7;
        private System.Windows.Forms.FlowLayoutPanel pnlBurners;
        private Compounds.ModelToolBar toolBarBurners;
        private Compounds.ModelRow modelRow1;
        private Compounds.ModelRow modelRow2;
        private Compounds.ModelRow modelRow3;
        private Compounds.ModelRow modelRow4;
        private Compounds.ModelRow modelRow5;
        private Compounds.ModelRow modelRow6;
        private Compounds.ModelRow modelRow7;
        private Compounds.ModelRow modelRow8;
        private Compounds.ModelRow modelRow9;
        private Compounds.ModelRow modelRow10;
        private Compounds.ModelRow modelRow11;
        private Compounds.ModelRow modelRow12;
        private Compounds.ModelRow modelRow13;
        private Compounds.ModelRow modelRow14;
        private Compounds.ModelRow modelRow15;
        private Compounds.ModelRow modelRow16;
        private Compounds.ModelRow modelRow17;
        private Compounds.ModelRow modelRow18;
        private Compounds.ModelRow modelRow19;
        private Compounds.ModelRow modelRow20;
        private Burners.Widgets.CustomLabel customLabel8;
        private Burners.Widgets.CustomLabel customLabel9;
        private Burners.Widgets.BevelControl bevelControl2;
        private Burners.Widgets.CustomLabel customLabel14;
        private Burners.Widgets.CustomLabel customLabel15;
        private Compounds.ModelToolBar toolBarScraps;
        private Burners.Widgets.CustomLabel customLabel16;
        private Burners.Widgets.CustomLabel customLabel17;
        private Burners.Widgets.BevelControl bevelControl3;
        private Burners.Widgets.CustomLabel customLabel10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private Compounds.ModelRow modelRow21;
        private Compounds.ModelRow modelRow22;
        private Compounds.ModelRow modelRow23;
        private Compounds.ModelRow modelRow24;
        private Compounds.ModelRow modelRow25;
        private Compounds.ModelRow modelRow26;
        private Compounds.ModelRow modelRow27;
        private Compounds.ModelRow modelRow28;
        private Compounds.ModelRow modelRow29;
        private Compounds.ModelRow modelRow30;
        private Compounds.ModelRow modelRow31;
        private Compounds.ModelRow modelRow32;
        private Compounds.ModelRow modelRow33;
        private Compounds.ModelRow modelRow34;
        private Compounds.ModelRow modelRow35;
        private Compounds.ModelRow modelRow36;
        private Compounds.ModelRow modelRow37;
        private Compounds.ModelRow modelRow38;
        private Compounds.ModelRow modelRow39;
        private Compounds.ModelRow modelRow40;
        private Compounds.ModelToolBar modelToolBar1;
        private Burners.Widgets.CustomLabel customLabel11;
        private Burners.Widgets.CustomLabel customLabel12;
        private Burners.Widgets.CustomLabel customLabel13;
        private System.Windows.Forms.TabControl tabControlScraps;
        private System.Windows.Forms.TabPage tabPageScraps1to20;
        private System.Windows.Forms.TabPage tabPageScraps21to40;
        private Burners.Widgets.CustomLabel customLabel18;
        private Burners.Widgets.CustomLabel customLabel19;
        private Burners.Widgets.CustomLabel customLabel20;
        private Burners.Widgets.CustomLabel customLabel21;
        private System.Windows.Forms.FlowLayoutPanel pnlScraps1to20;
        private Compounds.ModelRow modelRow61;
        private Compounds.ModelRow modelRow62;
        private Compounds.ModelRow modelRow63;
        private Compounds.ModelRow modelRow64;
        private Compounds.ModelRow modelRow65;
        private Compounds.ModelRow modelRow66;
        private Compounds.ModelRow modelRow67;
        private Compounds.ModelRow modelRow68;
        private Compounds.ModelRow modelRow69;
        private Compounds.ModelRow modelRow70;
        private Compounds.ModelRow modelRow71;
        private Compounds.ModelRow modelRow72;
        private Compounds.ModelRow modelRow73;
        private Compounds.ModelRow modelRow74;
        private Compounds.ModelRow modelRow75;
        private Compounds.ModelRow modelRow76;
        private Compounds.ModelRow modelRow77;
        private Compounds.ModelRow modelRow78;
        private Compounds.ModelRow modelRow79;
        private Compounds.ModelRow modelRow80;
        private System.Windows.Forms.FlowLayoutPanel pnlScraps21to40;
        private Compounds.ModelRow modelRow41;
        private Compounds.ModelRow modelRow42;
        private Compounds.ModelRow modelRow43;
        private Compounds.ModelRow modelRow44;
        private Compounds.ModelRow modelRow45;
        private Compounds.ModelRow modelRow46;
        private Compounds.ModelRow modelRow47;
        private Compounds.ModelRow modelRow48;
        private Compounds.ModelRow modelRow49;
        private Compounds.ModelRow modelRow50;
        private Compounds.ModelRow modelRow51;
        private Compounds.ModelRow modelRow52;
        private Compounds.ModelRow modelRow53;
        private Compounds.ModelRow modelRow54;
        private Compounds.ModelRow modelRow55;
        private Compounds.ModelRow modelRow56;
        private Compounds.ModelRow modelRow57;
        private Compounds.ModelRow modelRow58;
        private Compounds.ModelRow modelRow59;
        private Compounds.ModelRow modelRow60;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.TabPage tabPageMaintenance;
        private System.Windows.Forms.TabPage tabPageOperationCosts;
        private Compounds.Configuration.OperationCost operationCosts;
        private Burners.Widgets.Data.DataHolder dhAccessPrivilege;
        private System.Windows.Forms.TabPage tabPagePanels;
        private Compounds.Configuration.Panels panels;
        private Compounds.Configuration.GeneralSettings generalSettings;
    }
}
