/*
 * Loads one shared rph-config.xml into the LogProcessor GUI's configuration panels and checks what
 * their syntax and full validations accept, plus two behaviours of a single ColumnItem. Config
 * reads the file fresh and can add an "Extra" append column and a "Total" aggregate column with
 * the given expressions; Loaded pushes a configuration into any panel and returns that panel for a
 * using block. The tests expect FullValidation to catch errors ValidateSyntaxis misses, and only
 * ConfigurationPanel to check aggregate columns.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LogProcessor.Core.Configuration;
using LogProcessor.GUI.Configuration;
using Xunit;

namespace Burners.Tests.LogProcessorGui
{
	// WinForms on Mono needs an X display (e.g. Xvfb and DISPLAY) even to construct a control.
	public class LogProcessorGuiJobsTests
	{
		/// <summary>
		/// The Data folder is looked up next to the test assembly.
		/// </summary>
		private static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LogProcessor", "Data");

		/// <summary>rph-config.xml (Temp.A, O2.Flow, Timestamp; appends Root, FlowSq, Hot) plus the given columns.</summary>
		private static LogProcessorConfiguration Config(string append, string aggregate)
		{
			// Read from the file on each call, so changes one test makes don't carry into another.
			LogProcessorConfiguration cfg = LogProcessorConfiguration.LoadXML(File.ReadAllText(Path.Combine(Data, "rph-config.xml")));
			if (append != null)
				cfg.AppendColumns.Add(new Column("Extra", append, typeof(double), AggregationType.Avg, true, "Extra"));
			if (aggregate != null)
				cfg.AggregateColumns.Add(new Column("Total", aggregate, typeof(double), AggregationType.None, true, "Total"));
			return cfg;
		}

		private static T Loaded<T>(T panel, LogProcessorConfiguration cfg) where T : PartialConfigurationPanel
		{
			panel.LoadConfiguration(cfg);
			return panel;
		}

		[Fact]
		public void FullSetupValidatesAConfigurationWithAppendAndAggregateColumns()
		{
			string message;
			using (ConfigurationPanel panel = Loaded(new ConfigurationPanel(), Config("[Root] * 2", "[Temp.A] / [Root]")))
			{
				Assert.True(panel.ValidateSyntaxis(out message), message);
				Assert.True(panel.FullValidation(out message), message);
			}
		}

		[Fact]
		public void BrokenAppendExpressionIsNotValidInBothPanels()
		{
			string syntax, full;
			using (PartialConfigurationPanel partial = Loaded(new PartialConfigurationPanel(), Config("sqrt([Temp.A]", null)))
			using (ConfigurationPanel panel = Loaded(new ConfigurationPanel(), Config("sqrt([Temp.A]", null)))
			{
				Assert.False(partial.ValidateSyntaxis(out syntax));
				Assert.False(panel.FullValidation(out full));
			}
			Assert.Contains("syntax error", syntax);
			Assert.Contains("syntax error", full);
		}

		[Fact]
		public void OnlyTheFullPanelValidatesAggregateColumns()
		{
			string message;
			// "Nope" names no column of the configuration, so only a check of the aggregate
			// expression can fail on it.
			LogProcessorConfiguration cfg = Config(null, "[Nope] * 2");
			using (PartialConfigurationPanel partial = Loaded(new PartialConfigurationPanel(), cfg))
			using (ConfigurationPanel panel = Loaded(new ConfigurationPanel(), cfg))
			{
				Assert.True(partial.FullValidation(out message), message);
				Assert.False(panel.FullValidation(out message));
				Assert.Contains("Nope", message);
			}
		}

		[Fact]
		public void FullSetupValidatesAConfigurationWithNothingAggregated()
		{
			string message;
			LogProcessorConfiguration cfg = Config(null, null);
			// Sets Aggregation to None on every regular and append column, so nothing is
			// aggregated.
			cfg.Columns.Concat(cfg.AppendColumns).ToList().ForEach(c => c.Aggregation = AggregationType.None);
			using (ConfigurationPanel panel = Loaded(new ConfigurationPanel(), cfg))
			{
				Assert.True(panel.FullValidation(out message), message);
			}
		}

		[Fact]
		public void FullValidationAlsoCatchesErrorsThatShowOnlyWhenTheViewsRun()
		{
			string message;
			// "nofunc" parses as a call, so the syntax check passes; the unknown function fails
			// only in the full validation.
			using (ConfigurationPanel panel = Loaded(new ConfigurationPanel(), Config("nofunc([Temp.A])", null)))
			{
				Assert.True(panel.ValidateSyntaxis(out message), message);
				Assert.False(panel.FullValidation(out message));
				Assert.Contains("nofunc", message);
			}
		}

		[Fact]
		public void AColumnInsertedLastIsInTheColumnsExpression()
		{
			// The expression ends in "* ", so the appended column completes the product.
			using (ColumnItem item = new ColumnItem(new Column("Power", "[Arc_x0020_Volt] * ", typeof(double), AggregationType.Avg, true, "Power"), ColumnItemType.Append))
			{
				item.AppendColumn("Arc_x0020_Amp");
				// AppendColumn adds the column's name wrapped in square brackets.
				Assert.Equal("[Arc_x0020_Volt] * [Arc_x0020_Amp]", item.Column.Expression);
			}
		}

		[Fact]
		public void CopyOfAnEmptyExpressionToTheClipboardIsSkipped()
		{
			using (ColumnItem item = new ColumnItem(new Column("Power", "", typeof(double), AggregationType.Avg, true, "Power"), ColumnItemType.Append))
			{
				// Searches all child controls by name, nested ones included.
				Control copy = item.Controls.Find("picCopyClipbard", true)[0];
				MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
				// An exception thrown inside the click would come out of Invoke, so a null record
				// means the click with an empty expression threw nothing.
				Assert.Null(Record.Exception(() => click.Invoke(copy, new object[] { EventArgs.Empty })));
			}
		}
	}
}
