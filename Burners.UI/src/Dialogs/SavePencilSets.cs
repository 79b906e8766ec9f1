/*
 * Shows a dialog that reads pencil sets from a serialized "PencilSets" binary in a memento and
 * shows one PencilSetControl per set. The user can rename, edit, remove or add sets, then save
 * them back through WebClient. _psetCollection is the working copy that Save serializes, and the
 * Remove and PencilPreferencesChanged handlers keep it in step with the controls in pnlPencils.
 * The static ShowDialog builds the form, shows it modally and packs the name, success flag and
 * memento into a SavePencilDialogResult.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Burners.UI.Properties;
using IVM = Burners.LogPackage.IVarsManager;
using IVC = Burners.LogPackage.IVarConfigurable;
using Burners.Widgets;
using Burners.Data.Entities;
using Kernel.Message;
using Burners.DataClient;
using Burners.Model;
using System.IO;
using Burners.UI.Compounds;

namespace Burners.UI.Dialogs
{
	/// <summary>
	/// Holds the outcome of the dialog. Success can be false while DialogResult is OK, because a
	/// failed server save still closes the dialog with OK.
	/// </summary>
	public class SavePencilDialogResult
	{
		public string Name { get; private set; }
		public bool Success { get; private set; }
		public Composite Memento { get; private set; }
		public DialogResult DialogResult { get; private set; }
		
		public SavePencilDialogResult(string name, bool success, Composite memento, DialogResult res)
		{
			this.Name = name;
			this.Success = success;
			this.Memento = memento;
			this.DialogResult = res;
		}
	}
	
	public class SavePencilSets : Form
	{
		private IVM _varsManager;
		private string[] _variables;
		private Composite _memento;
		private string _source;
		private SavePencilSetsOptions _opts;
		private bool _success;
		private System.ComponentModel.IContainer components;
		private Panel pnlMain;
		private CustomButton btnClose;
		private CustomButton btnSave;
		private Panel pnlHeader;
		private CustomLabel lblName;
		private FlowLayoutPanel pnlPencils;
		private Burners.Widgets.Data.StringInput btnName;
		private CustomGroupBox customGroupBox1;
		private CustomButton btnAddPencil;
		private CustomGroupBox pnlConditions;
		private System.Windows.Forms.Label lblCondition;
		private CustomGroupBox gpbShortcut;
		private CheckBox ckbShortcut;
		private System.Windows.Forms.Label label1;
		private ToolTip toolTip;
		/// <summary>
		/// Set by the constructor and btnAddPencil_Click, and serialized into the memento's
		/// "PencilSets" entry on save.
		/// </summary>
		private PencilSetCollection _psetCollection = new PencilSetCollection();
		
		private SavePencilSets()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The memento must hold a "PencilSets" Binary entry, because its bytes are unserialized
		/// here with no null check.
		/// </summary>
		public SavePencilSets(IVM varsManager, string[] variables, Composite memento, string source, SavePencilSetsOptions opts) : this()
		{
			this._varsManager = varsManager;
			this._variables = variables;
			this._memento = memento;
			this._source = source;
			this._opts = opts;
			
			// The remove buttons and the add button appear only when opts includes
			// AllowAddAndRemove.
			PencilSetShowFlags flags = PencilSetShowFlags.ShowPencilCaption | PencilSetShowFlags.ShowPreviewPanel;
			if ((opts & SavePencilSetsOptions.AllowAddAndRemove) == SavePencilSetsOptions.AllowAddAndRemove) {
				flags |= PencilSetShowFlags.ShowRemovePencilSet | PencilSetShowFlags.ShowRemovePencil;
				this.btnAddPencil.Visible = true;
			}

			// A non-null "Title" property pre-fills the name, and a non-empty name given to
			// ShowDialog later overrides it.
			if (memento.Properties.ContainsKey("Title") && memento.Properties["Title"] != null) {
				this.btnName.Value = (string)memento.Properties["Title"];
			}
			
			Binary b = memento["PencilSets"] as Binary;
			this._psetCollection.Unserialize(new MemoryStream(b.Memory));
			
			PencilSetControl psetCtrl;
			foreach (PencilSet p in this._psetCollection) {
				psetCtrl = new PencilSetControl(this._varsManager, p, Burners.UI.Properties.Variables.ResourceManager, flags, p.Pencils);
				psetCtrl.PencilRemove += new PencilSetItemEventHandler(psetCtrl_PencilRemove);
				psetCtrl.PencilPreferencesChanged += new PencilSetItemEventHandler(psetCtrl_PencilPreferencesChanged);
				this.pnlPencils.Controls.Add(psetCtrl);
			}
			
			// The condition is decoded only to show its text. The "Conditions" entry in the
			// memento is never rewritten, and the panel is hidden when the text is empty.
			if (this._memento.ContainsKey("Conditions")) {
				b = this._memento["Conditions"] as Binary;
				var cond = new ConditionExpression();
				cond.Unserialize(new MemoryStream(b.Memory));
				this.lblCondition.Text = cond.ToString();
			}
			this.pnlConditions.Visible = !String.IsNullOrEmpty(this.lblCondition.Text);

			// The shortcut option appears only when the model has GeneralSettings.Shortcuts and
			// the user's privilege is Author.
			AccessPrivilege p2 = (AccessPrivilege)ModelManager.Instance.GetIntValue("Access.Privilege");
			this.gpbShortcut.Visible = ModelManager.Instance.Contains("GeneralSettings.Shortcuts") && (p2 == AccessPrivilege.Author);
		}
		
		/// <summary>
		/// The result values are read before the using block disposes the form. Memento is the
		/// dialog's _memento, as rewritten by btnSave_Click.
		/// </summary>
		public static SavePencilDialogResult ShowDialog(string name, Burners.LogPackage.IVarsManager varsManager, string[] variables, Composite memento, string source, SavePencilSetsOptions opts)
		{
			using (SavePencilSets s = new SavePencilSets(varsManager, variables, memento, source, opts)) {
				if (!String.IsNullOrEmpty(name)) {
					s.btnName.Value = name;
				}
				DialogResult res = s.ShowDialog();
				return new SavePencilDialogResult(s.btnName.Value, s._success, s._memento, res);
			}
		}
		
		/// <summary>
		/// Removing by Id and then adding again keeps one entry per Id, holding the control's
		/// current set.
		/// </summary>
		private void psetCtrl_PencilPreferencesChanged(object sender, PencilSetItemEventArgs e)
		{
			this._psetCollection.Remove(e.PencilSetControl.PencilSet.Id);
			this._psetCollection.Add(e.PencilSetControl.PencilSet);
		}
		
		/// <summary>
		/// Drops the set from both the collection and the panel, so the set is not saved.
		/// </summary>
		private void psetCtrl_PencilRemove(object sender, PencilSetItemEventArgs e)
		{
			this._psetCollection.Remove(e.PencilSetControl.PencilSet.Id);
			this.pnlPencils.Controls.Remove(e.PencilSetControl);
		}
		
		/// <summary>
		/// The checks run in order: a trimmed name is required, then at least one pencil set. The
		/// sets are serialized into the memento before the connection check, so the memento has
		/// changed even when no connection keeps the dialog open.
		/// </summary>
		void btnSave_Click(object sender, EventArgs e)
		{
			string name = this.btnName.Value.Trim();
			if (String.IsNullOrEmpty(name)) {
				MessagePopup.Show(this.Text, Messages.NameRequired);
				return;
			}

			if (this._psetCollection.Count > 0) {
				MemoryStream ms = new MemoryStream();
				this._psetCollection.Serialize(ms);
				((Binary)this._memento["PencilSets"]).Memory = ms.ToArray();
			} else {
				MessagePopup.Show(this.Text, Messages.NoDataToExport);
				return;
			}

			// If WebClient is not connected, the dialog stays open and _success is left unchanged.
			if (WebClient.Instance.Connected) {	
				if (!WebClient.Instance.SaveMemento(this._source, name, this._memento)) {
					MessagePopup.Show(this.Text, Messages.WebServerNotAvailable);
					this._success = false;
				} else {
					if (this.ckbShortcut.Checked) {
						Composite c = (Composite)ModelManager.Instance.GetValue("GeneralSettings");
						if (c.ContainsKey("Shortcuts")) {
							Composite shortcuts = (Composite)c["Shortcuts"];
							Composite shortcut = null;
							// Titles are compared in lower case, so a name "Temps" matches an
							// existing shortcut titled "TEMPS", and that shortcut's PencilSet
							// becomes "Temps".
							foreach (Composite s in shortcuts) {
								if (name.ToLower().Equals(s.Properties["Title"].ToString().ToLower())) {
									shortcut = s;
									shortcut.Properties["PencilSet"] = name;
									break;
								}
							}
							
							// When no title matches, a new shortcut is created with the name
							// passed as both arguments and stored under its model id.
							if (shortcut == null) {
								shortcut = GeneralSettingsModel.NewUserHeatChartShortcut(name, name);
								shortcuts.Add(shortcut.GetModelId(), shortcut);
							}
							
							// The whole GeneralSettings composite is saved, whether a shortcut was
							// updated or added.
							WebClient.Instance.SaveModel("GeneralSettings", c);
						}
					}
					
					this._success = true;
				}
				this.DialogResult = DialogResult.OK;
			} else {
				MessagePopup.Show(this.Text, Messages.WebServerNotAvailable);
			}
		}
		
		/// <summary>
		/// Closes the dialog as Cancel and leaves _success as it was.
		/// </summary>
		void btnClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		
		/// <summary>
		/// Groups the selected paths by the IVC that GetByPath returns. An unknown path is first
		/// added to the vars manager, then read back through the indexer. Each group becomes one
		/// new PencilSet and control.
		/// </summary>
		void btnAddPencil_Click(object sender, EventArgs e)
		{
			VariableSelectorResult res = NewVariableSelector.Select(this._variables, Burners.UI.Properties.Variables.ResourceManager, new string[0]);
			if (res.DialogResult == DialogResult.OK) {
				Dictionary<IVC, List<string>> dic = new Dictionary<IVC, List<string>>();
				
				IVC vc;
				foreach (string path in res.Paths) {
					vc = this._varsManager.GetByPath(path);
					if (vc == null) {
						this._varsManager.Add(path);
						this._varsManager.AddPath(path, path);
						vc = this._varsManager[path];
					}
					
					if (!dic.ContainsKey(vc)) {
						dic.Add(vc, new List<string>());
					}
					
					dic[vc].Add(path);
				}
				
				Pencil pencil = new Pencil();
				// All new pencils share one template, with colours taken from the first selected
				// path.
				pencil.Line.Color = UserColorsManager.GetPathColor(res.Paths[0]);
				pencil.Symbol.Border.Color = pencil.Line.Color;
				pencil.Symbol.Type = ZedGraph.SymbolType.Circle;
				pencil.Symbol.Fill.Color = pencil.Symbol.Border.Color;
				
				foreach (var item in dic) {
					IVC v = item.Key;
					List<string> paths = item.Value;
					List<Pencil> pencils = new List<Pencil>();
					string pencilText;
					foreach (string path in paths) {
						pencilText = path;
						// With UseShortName, only the last dotted segment is used, so
						// "Line1.Burner.Temp" becomes "Temp".
						if ((this._opts & SavePencilSetsOptions.UseShortName) == SavePencilSetsOptions.UseShortName) {
							string[] arr = path.Split('.');
							pencilText = arr[arr.Length - 1];
						}
						
						// The template's label is overwritten for each path just before it is
						// passed to the Pencil constructor together with the path.
						pencil.Label.Text = pencilText;
						
						pencils.Add(new Pencil(path, pencil));
					}
					
					PencilSet pset = new PencilSet(v, pencils.ToArray());
					PencilSetControl psetCtrl = new PencilSetControl(
						this._varsManager, pset, Burners.UI.Properties.Variables.ResourceManager, 
						PencilSetShowFlags.ShowRemovePencilSet | PencilSetShowFlags.ShowRemovePencil | PencilSetShowFlags.ShowPencilCaption | PencilSetShowFlags.ShowPreviewPanel, 
						pset.Pencils);
					psetCtrl.PencilRemove += new PencilSetItemEventHandler(psetCtrl_PencilRemove);
					psetCtrl.PencilPreferencesChanged += new PencilSetItemEventHandler(psetCtrl_PencilPreferencesChanged);
					this._psetCollection.Add(pset);
					this.pnlPencils.Controls.Add(psetCtrl);
				}
			}
		}
		
		/// <summary>
		/// components owns the ToolTip, so it is disposed here with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the layout from the form's resources and hooks up the three Click handlers. Save
		/// is the AcceptButton and Close is the CancelButton, so Enter and Escape trigger them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SavePencilSets));
			this.pnlMain = new Panel();
			this.pnlPencils = new FlowLayoutPanel();
			this.gpbShortcut = new CustomGroupBox();
			this.ckbShortcut = new CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlConditions = new CustomGroupBox();
			this.lblCondition = new System.Windows.Forms.Label();
			this.pnlHeader = new Panel();
			this.btnAddPencil = new CustomButton();
			this.btnName = new Burners.Widgets.Data.StringInput();
			this.lblName = new CustomLabel();
			this.btnClose = new CustomButton();
			this.btnSave = new CustomButton();
			this.customGroupBox1 = new CustomGroupBox();
			this.toolTip = new ToolTip(this.components);
			this.pnlMain.SuspendLayout();
			this.gpbShortcut.SuspendLayout();
			this.pnlConditions.SuspendLayout();
			this.pnlHeader.SuspendLayout();
			this.customGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			resources.ApplyResources(this.pnlMain, "pnlMain");
			this.pnlMain.Controls.Add(this.pnlPencils);
			this.pnlMain.Controls.Add(this.gpbShortcut);
			this.pnlMain.Controls.Add(this.pnlConditions);
			this.pnlMain.Controls.Add(this.pnlHeader);
			this.pnlMain.Name = "pnlMain";
			this.toolTip.SetToolTip(this.pnlMain, resources.GetString("pnlMain.ToolTip"));
			// 
			// pnlPencils
			// 
			resources.ApplyResources(this.pnlPencils, "pnlPencils");
			this.pnlPencils.ForeColor = System.Drawing.Color.Black;
			this.pnlPencils.Name = "pnlPencils";
			this.toolTip.SetToolTip(this.pnlPencils, resources.GetString("pnlPencils.ToolTip"));
			// 
			// gpbShortcut
			// 
			resources.ApplyResources(this.gpbShortcut, "gpbShortcut");
			this.gpbShortcut.Controls.Add(this.ckbShortcut);
			this.gpbShortcut.Controls.Add(this.label1);
			this.gpbShortcut.Name = "gpbShortcut";
			this.gpbShortcut.TitleFadeColor = System.Drawing.Color.Gray;
			this.gpbShortcut.TitleHeight = 24;
			this.gpbShortcut.TitleTextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolTip.SetToolTip(this.gpbShortcut, resources.GetString("gpbShortcut.ToolTip"));
			this.gpbShortcut.UseVisualStyle = false;
			// 
			// ckbShortcut
			// 
			resources.ApplyResources(this.ckbShortcut, "ckbShortcut");
			this.ckbShortcut.ForeColor = System.Drawing.Color.Black;
			this.ckbShortcut.Name = "ckbShortcut";
			this.toolTip.SetToolTip(this.ckbShortcut, resources.GetString("ckbShortcut.ToolTip"));
			this.ckbShortcut.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// pnlConditions
			// 
			resources.ApplyResources(this.pnlConditions, "pnlConditions");
			this.pnlConditions.Controls.Add(this.lblCondition);
			this.pnlConditions.Name = "pnlConditions";
			this.pnlConditions.TitleFadeColor = System.Drawing.Color.Gray;
			this.pnlConditions.TitleHeight = 24;
			this.pnlConditions.TitleTextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.toolTip.SetToolTip(this.pnlConditions, resources.GetString("pnlConditions.ToolTip"));
			this.pnlConditions.UseVisualStyle = false;
			// 
			// lblCondition
			// 
			resources.ApplyResources(this.lblCondition, "lblCondition");
			this.lblCondition.ForeColor = System.Drawing.Color.Black;
			this.lblCondition.Name = "lblCondition";
			this.toolTip.SetToolTip(this.lblCondition, resources.GetString("lblCondition.ToolTip"));
			// 
			// pnlHeader
			// 
			resources.ApplyResources(this.pnlHeader, "pnlHeader");
			this.pnlHeader.Controls.Add(this.btnAddPencil);
			this.pnlHeader.Controls.Add(this.btnName);
			this.pnlHeader.Controls.Add(this.lblName);
			this.pnlHeader.Name = "pnlHeader";
			this.toolTip.SetToolTip(this.pnlHeader, resources.GetString("pnlHeader.ToolTip"));
			// 
			// btnAddPencil
			// 
			resources.ApplyResources(this.btnAddPencil, "btnAddPencil");
			this.btnAddPencil.Name = "btnAddPencil";
			this.toolTip.SetToolTip(this.btnAddPencil, resources.GetString("btnAddPencil.ToolTip"));
			this.btnAddPencil.VisualStyle = ButtonStyle.Flat;
			this.btnAddPencil.Click += new EventHandler(this.btnAddPencil_Click);
			// 
			// btnName
			// 
			resources.ApplyResources(this.btnName, "btnName");
			this.btnName.FontStyle = System.Drawing.FontStyle.Bold;
			this.btnName.Name = "btnName";
			// 
			// lblName
			// 
			resources.ApplyResources(this.lblName, "lblName");
			this.lblName.BorderStyle = BorderStyle.None;
			this.lblName.Name = "lblName";
			this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Name = "btnClose";
			this.toolTip.SetToolTip(this.btnClose, resources.GetString("btnClose.ToolTip"));
			this.btnClose.VisualStyle = ButtonStyle.Secondary;
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.ButtonType = ButtonType.Save;
			this.btnSave.Name = "btnSave";
			this.toolTip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
			this.btnSave.VisualStyle = ButtonStyle.Primary;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// customGroupBox1
			// 
			resources.ApplyResources(this.customGroupBox1, "customGroupBox1");
			this.customGroupBox1.Controls.Add(this.pnlMain);
			this.customGroupBox1.Name = "customGroupBox1";
			this.customGroupBox1.TitleHeight = 22;
			this.toolTip.SetToolTip(this.customGroupBox1, resources.GetString("customGroupBox1.ToolTip"));
			// 
			// SavePencilSets
			// 
			this.AcceptButton = this.btnSave;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ControlBox = false;
			this.Controls.Add(this.customGroupBox1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "SavePencilSets";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.pnlMain.ResumeLayout(false);
			this.gpbShortcut.ResumeLayout(false);
			this.gpbShortcut.PerformLayout();
			this.pnlConditions.ResumeLayout(false);
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			this.customGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
