/*
 * Tests configuration controls of the HMI against the shared ModelManager singleton. Editable
 * views bind to an "Edit."-prefixed copy of a model, while the live model keeps its value until
 * saved; toolbar undo copies the live value back. The file also covers the cost calculation, menu
 * module visibility and shortcuts, saving of trend variable configuration, and the preferences
 * file. Field and Call reach private members through reflection. Tests that change model values
 * shared by the "HMI model" collection set them back in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Burners.Data.Entities;
using Burners.DataClient;
using Burners.LogPackage;
using Burners.Model;
using Burners.UI;
using Burners.UI.Compounds;
using Burners.Widgets;
using Burners.Widgets.Data;
using Kernel.Message;
using Xunit;
using OperationCost = Burners.UI.Compounds.Configuration.OperationCost;
using Preferences = Burners.UI.Compounds.Configuration.Preferences;

namespace Burners.Tests.HMI
{
	// WinForms on Mono needs an X display (e.g. Xvfb and DISPLAY) even to construct a control.
	// The HMI classes share one collection, so they run one after another on the thread that made the
	// main window's handle (MainScreen only posts a call made on another thread).
	[Collection("HMI model")]
	public class ConfigurationJobsTests
	{
		/// <summary>
		/// GetField on the runtime type with NonPublic finds private fields declared on that exact
		/// type, not on its base classes. A wrong name makes GetField return null and the call
		/// throw.
		/// </summary>
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static void Call(object owner, string name)
		{
			// Passes the owner as sender and EventArgs.Empty, so it fits any (object, EventArgs)
			// handler.
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, EventArgs.Empty });
		}

		[Fact]
		public void ModelRowEditsTheLabelOfItsRowInTheEditModel()
		{
			ModelRow row = new ModelRow();
			row.BasePath = "Edit.BurnersModel.Burners";
			// "{dot}" is part of the path itself; the label binds to BasePath + ".[Path=" + Path +
			// "].Label", as the assertion below spells out.
			row.Path = "Burners{dot}B2";
			StringInput label = Field<StringInput>(row, "txtLabel");
			Assert.Equal("Edit.BurnersModel.Burners.[Path=Burners{dot}B2].Label", label.DataSourcePath);

			// Subscribing fills the edit copy from the live model, which is why the label shows
			// the live value.
			ModelManager.Instance.Subscribe(row);
			Assert.Equal(ModelManager.Instance.GetStringValue("BurnersModel.Burners.[Path=Burners{dot}B2].Label"), label.Value);
			// Writing through the label's path changes only the Edit copy.
			ModelManager.Instance.SetValue(label.DataSourcePath, "East door");
			Assert.Equal("East door", ModelManager.Instance.GetStringValue("Edit.BurnersModel.Burners.[Path=Burners{dot}B2].Label"));
			ModelManager.Instance.Unsubscribe(row);
		}

		[Fact]
		public void ModelToolBarUndoTakesTheLiveModelBackIntoTheEditCopy()
		{
			const string path = "Edit.ScrapsModel.Scraps.[Path=Scraps{dot}Scrap3].Label";
			ModelToolBar bar = new ModelToolBar();
			bar.BasePath = "Edit.ScrapsModel";
			bar.Editable = true;
			ModelManager.Instance.SetValue(path, "Shredded");
			// After an edit reaches the edit copy, ModelModified enables Save.
			bar.ModelModified();
			Assert.True(Field<CustomButton>(bar, "btnSave").Enabled);

			// Undo copies the live label back over the edit copy and disables Save again.
			Call(bar, "btnUndo_Click");
			Assert.Equal(ModelManager.Instance.GetStringValue("ScrapsModel.Scraps.[Path=Scraps{dot}Scrap3].Label"), ModelManager.Instance.GetStringValue(path));
			Assert.False(Field<CustomButton>(bar, "btnSave").Enabled);
		}

		[Fact]
		public void OperationCostIsUnitCostTimesConsumptionOnEntryAndUndoTakesTheLiveUnitCostBack()
		{
			using (OperationCost costs = new OperationCost())
			{
				costs.BindData();
				// Consumption is 30 MWh. DoEvents lets posted updates reach the bound controls
				// before they are read.
				ModelManager.Instance.SetValue("HeatStatus.MWh", 30.0);
				Application.DoEvents();
				NumericInput unit = Field<NumericInput>(costs, "btnMWh");
				NumericDisplay cost = Field<NumericDisplay>(costs, "dplyMWhCost");
				double live = Convert.ToDouble(ModelManager.Instance.GetValue("OperationCostsModel.CostFactors.MWh"));

				// A keypad entry: the model takes the value (PreviewInputValueUI), then ValueChangedUI.
				typeof(NumericInput).GetField("_value", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(unit, live + 2.5);
				((PreviewInputValueUIEventHandler)typeof(NumericInput).GetField("_previewInputValueUI", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(unit))(unit, new PreviewInputValueUIEventArgs(live + 2.5));
				((EventHandler)typeof(NumericInput).GetField("_valueChangedUI", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(unit))(unit, EventArgs.Empty);
				Application.DoEvents();
				// The cost uses the entered unit cost: with a live value of 10 it would be 30 ×
				// 12.5 = 375, compared to 6 decimals.
				Assert.Equal(30.0 * (live + 2.5), cost.DoubleValue, 6);
				// The live model keeps its unit cost; the entry only reaches the edit copy.
				Assert.Equal(live, Convert.ToDouble(ModelManager.Instance.GetValue("OperationCostsModel.CostFactors.MWh")));
				Assert.True(unit.HasChange);

				// Undo also takes the change mark off the input.
				Call(Field<ModelToolBar>(costs, "toolBarOperationCosts"), "btnUndo_Click");
				Assert.Equal(live, unit.DoubleValue);
				Assert.False(unit.HasChange);

				// Recalculate before a date range is chosen: no confirmation, the dialog stays open and says so.
				bool pressed = false, confirmed = false;
				DialogResult result = DialogResult.Abort;
				string info = null;
				// The Recalculate button opens a modal dialog, so the check runs from
				// Application.Idle inside its message loop. It closes any MessagePopup (a
				// confirmation) and clicks btnRecalculate once, guarded by pressed. It records the
				// dialog's result and info text, then sets DialogResult to Cancel so the modal
				// loop ends.
				EventHandler idle = delegate
				{
					foreach (MessagePopup popup in Application.OpenForms.OfType<MessagePopup>().ToList())
					{
						confirmed = true;
						popup.Close();
					}
					Form dialog = Application.OpenForms.OfType<Burners.UI.Dialogs.RecalculateCostsDialog>().FirstOrDefault(f => f.Visible);
					if (dialog == null || pressed)
						return;
					pressed = true;
					((CustomButton)dialog.Controls.Find("btnRecalculate", true)[0]).PerformClick();
					// Still None here means the click did not close the dialog.
					result = dialog.DialogResult;
					info = dialog.Controls.Find("lblInfo", true)[0].Text;
					dialog.DialogResult = DialogResult.Cancel;
				};
				Application.Idle += idle;
				try
				{
					// Returns only after the idle handler has set DialogResult.
					Field<CustomButton>(costs, "btnRecalculateCosts").PerformClick();
				}
				finally
				{
					// Removed in finally so the handler cannot fire in later tests.
					Application.Idle -= idle;
				}
				Assert.False(confirmed);
				Assert.Equal(DialogResult.None, result);
				Assert.Equal("No range selected.", info);
				costs.Unload();
			}
		}

		[Fact]
		public void MenuShowsModuleButtonsByTheGeneralSettingsRules()
		{
			// With EnergyAndMassBalance enabled and EnergyBalance disabled, the energy button
			// carries the EnergyAndMassBalance module in its Tag.
			ModelManager.Instance.SetValue("GeneralSettings.ModuleRules.[Name=SlagAnalysis].Enabled", false);
			ModelManager.Instance.SetValue("GeneralSettings.ModuleRules.[Name=EnergyBalance].Enabled", false);
			ModelManager.Instance.SetValue("GeneralSettings.ModuleRules.[Name=EnergyAndMassBalance].Enabled", true);
			try
			{
				using (Burners.UI.Dialogs.Menu menu = new Burners.UI.Dialogs.Menu())
				{
					menu.Show();
					Assert.False(Field<CustomButton>(menu, "btnSlagAnalysis").Visible);
					Assert.False(Field<CustomButton>(menu, "btnPerformance").Visible);
					CustomButton energy = Field<CustomButton>(menu, "btnEnergyBalance");
					Assert.True(energy.Visible);
					Assert.Equal("EnergyAndMassBalance", energy.Tag);
					// The upgrade entry is for Root and Administrator only; the model starts at Low.
					Assert.False(Field<CustomButton>(menu, "btnUpgrade").Visible);
					menu.Close();
				}
			}
			finally
			{
				// Sets back the rule values that other tests in the collection start from.
				ModelManager.Instance.SetValue("GeneralSettings.ModuleRules.[Name=SlagAnalysis].Enabled", true);
				ModelManager.Instance.SetValue("GeneralSettings.ModuleRules.[Name=EnergyBalance].Enabled", true);
				ModelManager.Instance.SetValue("GeneralSettings.ModuleRules.[Name=EnergyAndMassBalance].Enabled", false);
			}
		}

		[Fact]
		public void UserHeatChartShortcutOfTheMenuOpensItsParameterisedScreen()
		{
			Composite shortcuts = ModelManager.Instance.GetComposite("GeneralSettings.Shortcuts");
			Composite shortcut = GeneralSettingsModel.NewUserHeatChartShortcut("Melting", "My melting");
			// Added under its model id; the finally block clears the whole shortcut list, not just
			// this entry.
			shortcuts.Add(shortcut.GetModelId(), shortcut);
			Assert.Contains("Melting", shortcut.GetShortcutInfo());
			try
			{
				using (Burners.UI.Dialogs.Menu menu = new Burners.UI.Dialogs.Menu())
				{
					menu.Show();
					FlowLayoutPanel list = Field<FlowLayoutPanel>(menu, "pnlListCustom");
					Assert.Equal("My melting", list.Controls[0].Text);
					// Offline the screen fails at fetching its pencil set from the web server.
					Exception offline = Record.Exception(() => ((CustomButton)list.Controls[0]).PerformClick());
					// Either outcome passes: a failure must come from the UserHeatChart
					// constructor, a success must name the screen with its pencil set and source.
					if (offline != null)
						Assert.Contains("Screens.UserHeatChart..ctor", offline.StackTrace);
					else
						Assert.Equal("$UserHeatChart[PencilSet=Melting,Source=Default]", ScreenManager.Instance.ActualScreenName);
				}
			}
			finally
			{
				shortcuts.Clear();
			}
		}

		[Fact]
		public void HeatsTrendsVarsConfigIsSavedAndLoadedBackAsXml()
		{
			VarsManager vars = new VarsManager();
			vars.Add("kWhTon", 0, 900, 10, "0.0", "kWh/ton");
			vars.AddPath("kWhTon", "HeatStatus.kWhTon");
			vars["kWhTon"].IsY2Axis = true;
			// As the editor does: the grid's configurations, saved as the user's XML.
			Burners.UI.Compounds.Infrastructure.VarsManagerTable table = new Burners.UI.Compounds.Infrastructure.VarsManagerTable();
			// Passing the configuration through the table, as the editor does, checks that the Y2
			// flag and limits survive the grid.
			table.LoadVarsManager(vars);
			ScreenManager.Instance.SaveHeatsTrendsVarsConfig(table.GetVarsManager().ToXML(), 0);

			IVarsManager loaded = ScreenManager.Instance.LoadLocalVarsConfig(Util.ApplicationDataPath + @"\BurnersHeatsTrendsVarsConfig.xml");
			Assert.Equal(900, loaded.GetByPath("HeatStatus.kWhTon").MaxLimit);
			Assert.True(loaded.GetByPath("HeatStatus.kWhTon").IsY2Axis);
			// A missing file gives null rather than an exception.
			Assert.Null(ScreenManager.Instance.LoadLocalVarsConfig(Util.ApplicationDataPath + @"\NoSuchVarsConfig.xml"));
		}

		[Fact]
		public void UserPreferencesAreWrittenInTheOrderTheStartReadsThem()
		{
			Preferences preferences = new Preferences();
			Field<TextBox>(preferences, "txtHeatNumberPrefix").Text = "H";
			Field<NumericUpDown>(preferences, "nudHeatNumberMinDigits").Value = 6;
			Field<NumericUpDown>(preferences, "nudUpdateTrendsFreq").Value = 7;
			// The save handler writes UserPreferences.dat, read back below.
			Call(preferences, "btnSave_Click");

			string[] lines = File.ReadAllLines(Util.ApplicationDataPath + @"\UserPreferences.dat");
			// Zero-based: the fifth line holds the trend frequency, the ninth the heat-number
			// prefix and the tenth the minimum digits.
			Assert.Equal("7", lines[4]);
			Assert.Equal("H", lines[8]);
			Assert.Equal("6", lines[9]);
		}
	}
}
