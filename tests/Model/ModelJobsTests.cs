/*
 * Tests the model layer in three ways. ModelUtil.GetAll turns a frame tree into a dictionary keyed
 * by dotted paths. HeatSheetModel.ToModel maps one heat-log row onto the heat-sheet model and
 * converts each value to its field's type. CodeGenerator.GenerateCode writes C++ headers and
 * sources into "include" and "src" folders. Each test builds its input in memory; the generator
 * test writes under a fresh temporary directory and deletes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Burners.Model;
using Kernel.Message;
using Xunit;

namespace Burners.Tests.Model
{
	public class ModelJobsTests
	{
		[Fact]
		public void DefaultHmiModelFlattensToItsPaths()
		{
			FrameBase hmi = DataModel.HmiModel;
			Dictionary<string, object> all = ModelUtil.GetAll(null, ref hmi);
			// Assert.Equal here compares object to object, so the boxed type must match as well as
			// the value: a boxed int 0 would not equal 0L.
			Assert.Equal(0L, all["CurrentHeat.HeatNumber"]);
			Assert.Equal(0, all["Access.Privilege"]);
			Assert.Equal(false, all["Alarms.ModbusOnline"]);
			// The same heat-sheet subtree appears under both Edit and OverviewScreen, so each leaf
			// path carries its parent's prefix.
			Assert.True(all.ContainsKey("Edit.HeatSheet.HeatStatus.POn"));
			Assert.True(all.ContainsKey("OverviewScreen.HeatSheet.HeatStatus.POn"));
		}

		[Fact]
		public void HeatSheetRowFillsEveryModelPath()
		{
			Table heats = new Table("HeatLogs");
			// Every column is double, whatever its field's type, so the test exercises ToModel's
			// conversions.
			foreach (string column in HeatSheetModel.ColumnPath.Keys)
				heats.Columns.Add(column, typeof(double));
			foreach (string column in new[] { "HeatNumber", "ChCarbO2Req", "IronLosses", "Duration" })
				heats.Columns.Add(column, typeof(double));
			heats.Columns.Add("StartTime", typeof(DateTime));
			heats.Columns.Add("EndTime", typeof(DateTime));
			DataLine row = heats.NewDataLine();
			// Every cell holds 2.0, so each converted field can be checked against the same
			// number.
			foreach (Column column in heats.Columns)
				row[column.Name] = 2.0;
			row["StartTime"] = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			row["EndTime"] = new DateTime(2020, 1, 1, 1, 0, 0, DateTimeKind.Utc);

			FrameBase model = HeatSheetModel.ToModel(row);
			Dictionary<string, object> all = ModelUtil.GetAll(null, ref model);
			// The double 2.0 must come out as long 2 for HeatNumber and as ushort 2 for
			// ChargeNumber, while DateTime and double fields keep their values.
			Assert.Equal(2L, all["HeatNumber"]);
			Assert.Equal(row["EndTime"], all["EndTime"]);
			Assert.Equal(2.0, all["Duration"]);
			Assert.Equal(2.0, all["HeatStatus.POn"]);
			Assert.Equal(2.0, all["Burners.BurnerProgram"]);
			Assert.Equal((ushort)2, all["SlagAnalysis.ChargeNumber"]);
		}

		[Fact]
		public void CodeGeneratorWritesHeaderAndSource()
		{
			Composite model = new Composite("Furnace");
			model.Properties.Add("ModelVersion", 3);
			Collection status = new Collection("Status");
			status.Add("Power", typeof(double), 1.5);
			status.Add("HeatNumber", typeof(long), 7L);
			status.Add("On", typeof(bool), true);
			model.Add(status.Name, status);

			// A GUID-named directory keeps runs from reading each other's generated files.
			string dir = Path.Combine(Path.GetTempPath(), "codegen-" + Guid.NewGuid().ToString("N"));
			// The C++ defaults are written with a point whatever the culture (de-DE has a decimal comma).
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				CodeGenerator.GenerateCode(model, dir, true, true, true);
				string header = File.ReadAllText(Path.Combine(dir, "include", "Furnace.h"));
				// The version constant takes its value from the model's "ModelVersion" property.
				Assert.Contains("static const int16_t Furnace_version(3);", header);
				Assert.Contains("int64_t HeatNumber;", header);
				Assert.Contains("} status;", header);
				string source = File.ReadAllText(Path.Combine(dir, "src", "CFurnace.cpp"));
				// Under de-DE, 1.5 would print as "1,5" if the generator used the current culture.
				Assert.Contains("data.status.Power = 1.5;", source);
				Assert.Contains("data.status.On = Poco::AnyCast<bool>(statusRef[\"On\"]);", source);
				Assert.Contains("class CFurnace : public IHmiClass", File.ReadAllText(Path.Combine(dir, "include", "CFurnace.h")));

				// Grouped stages hold tables of the same name; each table keeps its own row count.
				Composite stages = new Composite("Stages");
				stages.Properties.Add("ModelVersion", 1);
				foreach (string stage in new[] { "BoreIn", "MeltDown", "Refine" })
				{
					Composite frame = new Composite(stage);
					Table steps = new Table("Steps");
					steps.Columns.Add("Power", typeof(double));
					frame.Add(steps.Name, steps);
					stages.Add(frame.Name, frame);
				}
				CodeGenerator.GenerateCode(stages, dir, true, true, true);
				string classHeader = File.ReadAllText(Path.Combine(dir, "include", "CStages.h"));
				// Each per-table row count is prefixed by its frame's name in camel case, and its
				// maximum defaults to a constant built from the model and table names in upper
				// case.
				Assert.Contains("size_t _boreIn_stepsDataLineCount;", classHeader);
				Assert.Contains("size_t _refine_stepsDataLineCount;", classHeader);
				Assert.Contains("size_t refine_stepsDataLineCount = STAGES_STEPS_MAX_DATALINES);", classHeader);
				Assert.Contains("i < _meltDown_stepsDataLineCount;", File.ReadAllText(Path.Combine(dir, "src", "CStages.cpp")));
			}
			finally
			{
				// Restores the culture even when an assertion fails, so later tests on this thread
				// keep the original one.
				CultureInfo.CurrentCulture = culture;
				if (Directory.Exists(dir))
					Directory.Delete(dir, true);
			}
		}
	}
}
