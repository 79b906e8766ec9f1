/*
 * Hosts the slag analysis layout and moves its displays' data-source paths between short prefixes
 * ("SlagAnalysis.", "Additions.", "SlagSample.") and prefixes qualified by ScreenBasePath.
 * SwichPath and SwitchSamplePath pass each prefix pair in one order when going live and in the
 * reverse order when going back. BindData subscribes the root panel's children with the model
 * manager, and Unload unsubscribes the control.
 */
using System;
using System.Globalization;
using System.Drawing.Text;
using System.Windows.Forms;
using Burners.Data;
using Burners.UI;
using Burners.UI.Compounds;
using Burners.Widgets;
using Burners.Widgets.Data;
using Burners.DataClient;

namespace Burners.UI.Compounds.SlagAnalysis
{
	public partial class SlagAnalysisBlock : UserControl, IView
	{
		/// <summary>
		/// Prefix used by both path-switching methods; when it is null or empty, both methods do
		/// nothing.
		/// </summary>
		private string _screenBasePath = "OverviewScreen";
		/// <summary>
		/// Set once at construction and not updated here, so IdleTime counts from creation.
		/// </summary>
		private DateTime _activeStamp = DateTime.Now;
		
		public SlagAnalysisBlock()
		{
			InitializeComponent();
		}
		public string ScreenBasePath
		{
			set { _screenBasePath = value; }
			get { return _screenBasePath; }
		}
		public bool IsSampleVisible
		{
			get { return pnlSample.Visible; }
			// The sample and estimate panels are shown alternately; the getter reads only the
			// sample panel.
			set
			{
				pnlSample.Visible = value;
				pnlEstim.Visible = !value; 
			}
		}
		public double MnOFeOEstim
		{
			get
			{
				return Convert.ToDouble(dplySlagFeOMnOEstim.Value, CultureInfo.InvariantCulture);
			}
			set
			{
				dplySlagFeOMnOEstim.Value = value;
			}
		}
		public void SwichPath(bool toLive)
		{
			if (!string.IsNullOrEmpty(_screenBasePath))
			{
				if (toLive)
				{
					Util.ChangePathTo(pnlTarget, "SlagAnalysis.", _screenBasePath + ".HeatSheet.SlagAnalysis.");
					Util.ChangePathTo(pnlEstim, "SlagAnalysis.", _screenBasePath + ".HeatSheet.SlagAnalysis.");
					Util.ChangePathTo(pnlRecomm, "SlagAnalysis.", _screenBasePath + ".HeatSheet.SlagAnalysis.");
					Util.ChangePathTo(pnlRecomm, "Additions.", _screenBasePath + ".HeatSheet.Additions.");
					Util.ChangePathTo(pnlActual, "SlagAnalysis.", _screenBasePath + ".HeatSheet.SlagAnalysis.");
					// Only this call passes a fourth argument, the same overview prefix that the
					// going-back branch reverses when the base path is "ScreenSlagAnalysis".
					Util.ChangePathTo(pnlActual, "Additions.", _screenBasePath + ".HeatSheet.Additions.", "OverviewScreen.HeatSheet.Additions.");
				}
				else
				{
					Util.ChangePathTo(pnlTarget, _screenBasePath + ".HeatSheet.SlagAnalysis.", "SlagAnalysis.");
					Util.ChangePathTo(pnlEstim, _screenBasePath + ".HeatSheet.SlagAnalysis.", "SlagAnalysis.");
					Util.ChangePathTo(pnlRecomm, _screenBasePath + ".HeatSheet.SlagAnalysis.", "SlagAnalysis.");
					Util.ChangePathTo(pnlRecomm, _screenBasePath + ".HeatSheet.Additions.", "Additions.");
					Util.ChangePathTo(pnlActual, _screenBasePath + ".HeatSheet.SlagAnalysis.", "SlagAnalysis.");
					// For this base path, the actual-additions displays are restored from the
					// overview screen's prefix rather than from their own.
					if (_screenBasePath == "ScreenSlagAnalysis")
					{
						Util.ChangePathTo(pnlActual, "OverviewScreen.HeatSheet.Additions.", "Additions.");
					}
					else
					{
						Util.ChangePathTo(pnlActual, _screenBasePath + ".HeatSheet.Additions.", "Additions.");
					}
				}
			}
		}
		public void SwitchSamplePath(bool toLive)
		{
			if (!string.IsNullOrEmpty(_screenBasePath))
			{
				if (toLive)
				{
					Util.ChangePathTo(pnlSample, "SlagSample.", _screenBasePath + ".SlagSample.");
				}
				else
				{
					Util.ChangePathTo(pnlSample, _screenBasePath + ".SlagSample.", "SlagSample.");
				}
			}
		}
		public void BindData()
		{
			// Only direct children of pnlRoot are passed to Subscribe.
			foreach (Control control in pnlRoot.Controls)
			{
				ModelManager.Instance.Subscribe(control);
			}
		}
		#region IView Members

		public bool Active
		{
			// Always reports active, and any assigned value is ignored.
			get { return true; }
			set { }
		}
		public TimeSpan IdleTime
		{
			get { return DateTime.Now.Subtract(_activeStamp); }
		}

		public void Unload()
		{
			// Unsubscribes the control itself and its designer component container.
			ModelManager.Instance.Unsubscribe(this);
			ModelManager.Instance.Unsubscribe(components);
		}

		#endregion
	}
}
