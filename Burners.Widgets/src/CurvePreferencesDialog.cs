/*
 * Runs a modal dialog for editing a ZedGraph line style and symbol, with a preview panel. The
 * static Show overloads build the dialog and return the ShowDialog result. A null argument hides
 * that editor and turns off visibility on the editor's own object, so the preview skips it.
 * Changes from either editor invalidate the preview, whose paint handler draws the line and then
 * the symbol.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZedGraph;

namespace Burners.Widgets
{
	public class CurvePreferencesDialog : Form
	{
		private System.ComponentModel.IContainer components;
		private CustomButton btnOK;
		private CustomButton btnCancel;
		private LineEditor lineEditor;
		private SymbolEditor symbolEditor;
		private Panel pnlPreview;
		private Panel pnlButtons;

		private CurvePreferencesDialog()
		{
			InitializeComponent();
		}

		public CurvePreferencesDialog(Line line, Symbol symbol)
			: this()
		{
			if (line != null)
			{
				lineEditor.Line = line;
				lineEditor.Invalidate();
			}
			else
			{
				lineEditor.Visible = false;
				// Hiding the editor alone would not stop the preview, because the paint handler
				// checks the Line's IsVisible flag.
				lineEditor.Line.IsVisible = false;
			}
			if (symbol != null)
			{
				symbolEditor.Symbol = symbol;
				symbolEditor.Invalidate();
			}
			else
			{
				symbolEditor.Visible = false;
				symbolEditor.Symbol.IsVisible = false;
			}
		}

		public static DialogResult Show(Line line, Symbol symbol)
		{
			CurvePreferencesDialog dialog = new CurvePreferencesDialog(line, symbol);
			return dialog.ShowDialog();
		}

		public static DialogResult Show(Line line)
		{
			return Show(line, (Symbol)null);
		}

		public static DialogResult Show(Symbol symbol)
		{
			return Show((Line)null, symbol);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, and ShowDialog in Show returns this
			// value.
			DialogResult = DialogResult.OK;
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void Editor_PreferencesChanged(object sender, EventArgs e)
		{
			pnlPreview.Invalidate();
		}

		private void pnlPreview_Paint(object sender, PaintEventArgs e)
		{
			// The line spans the middle 60% of the panel at mid-height, so a 200 by 50 panel draws
			// from x=40 to x=160 at y=25.
			int left = Convert.ToInt32(pnlPreview.Size.Width * 0.2);
			int center = Convert.ToInt32(pnlPreview.Size.Height / 2);
			int right = Convert.ToInt32(left + pnlPreview.Size.Width * 0.6);
			
			using(Graphics g = pnlPreview.CreateGraphics())
			{
				g.Clear(Color.White);
			
				if(lineEditor.Line.IsVisible)
				{
					using(Pen pen = new Pen(lineEditor.Line.Color, lineEditor.Line.Width))
					{
						pen.DashStyle = lineEditor.Line.Style;
						g.DrawLine(pen, left, center, right, center);
					}
				}

				if(symbolEditor.Symbol.IsVisible)
				{
					// Builds a separate symbol from the editor's type, fill colour and size, so
					// drawing the preview leaves the editor's symbol untouched.
					Symbol symbol = new Symbol(symbolEditor.Symbol.Type, symbolEditor.Symbol.Fill.Color);
					symbol.Size = symbolEditor.Symbol.Size;

					int x = Convert.ToInt32(pnlPreview.Size.Width / 2);
					int y = Convert.ToInt32(pnlPreview.Size.Height / 2);

					GraphicsPath path = symbol.MakePath(g, 1.0f);
					// The transform is set after the path is built, so the path is drawn and
					// filled offset to the panel's centre (x, y).
					g.TranslateTransform(x, y);
							
					using(Pen pen = new Pen(symbolEditor.Symbol.Border.Color, 1.0f))
					{
						g.DrawPath(pen, path);
					}

					if(symbolEditor.Symbol.Fill.IsVisible)
					{
						using (Brush brush = new SolidBrush(symbolEditor.Symbol.Fill.Color))
						{
							g.FillPath(brush, path);
						}
					}
				}
			}
		}

		#region Dispose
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurvePreferencesDialog));
			this.btnOK = new Burners.Widgets.CustomButton();
			this.btnCancel = new Burners.Widgets.CustomButton();
			this.lineEditor = new Burners.Widgets.LineEditor();
			this.symbolEditor = new Burners.Widgets.SymbolEditor();
			this.pnlPreview = new System.Windows.Forms.Panel();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.VisualStyle = Burners.Widgets.ButtonStyle.Action1;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.VisualStyle = Burners.Widgets.ButtonStyle.Action2;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lineEditor
			// 
			resources.ApplyResources(this.lineEditor, "lineEditor");
			this.lineEditor.IsShowPreview = false;
			this.lineEditor.Line = ((ZedGraph.LineBase)(resources.GetObject("lineEditor.Line")));
			this.lineEditor.Name = "lineEditor";
			this.lineEditor.PreferencesChanged += new System.EventHandler(this.Editor_PreferencesChanged);
			// 
			// symbolEditor
			// 
			resources.ApplyResources(this.symbolEditor, "symbolEditor");
			this.symbolEditor.IsShowPreview = false;
			this.symbolEditor.Name = "symbolEditor";
			this.symbolEditor.Symbol = ((ZedGraph.Symbol)(resources.GetObject("symbolEditor.Symbol")));
			this.symbolEditor.PreferencesChanged += new System.EventHandler(this.Editor_PreferencesChanged);
			// 
			// pnlPreview
			// 
			this.pnlPreview.BackColor = System.Drawing.Color.White;
			resources.ApplyResources(this.pnlPreview, "pnlPreview");
			this.pnlPreview.Name = "pnlPreview";
			this.pnlPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlPreview_Paint);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			this.pnlButtons.Name = "pnlButtons";
			// 
			// CurvePreferencesDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.CancelButton = this.btnCancel;
			resources.ApplyResources(this, "$this");
			this.ControlBox = false;
			this.Controls.Add(this.pnlPreview);
			this.Controls.Add(this.symbolEditor);
			this.Controls.Add(this.lineEditor);
			this.Controls.Add(this.pnlButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "CurvePreferencesDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
