using System;
using System.IO;
using Kernel.Message;
using Xunit;

namespace Burners.Tests.KernelMessage
{
	public class KernelMessageJobsTests
	{
		private static Table NewColors()
		{
			Table colors = new Table("Colors");
			colors.Columns.Add("Path", typeof(string));
			colors.Columns.Add("Group", typeof(int));
			colors.Columns.Add("RgbColor", typeof(int));
			colors.Properties.Add("PK_COLUMN", "Path");
			string[] paths = { "a", "b", "c" };
			for (int i = 0; i < paths.Length; i++)
			{
				DataLine line = colors.NewDataLine();
				line["Path"] = paths[i];
				line["Group"] = i % 2;
				line["RgbColor"] = i;
				colors.Add(line);
			}
			return colors;
		}

		private static Composite NewModel()
		{
			Composite root = new Composite("BurnersRoot");
			Collection status = new Collection("HeatStatus");
			status.Add("POn", typeof(double));
			status.Add("HeatNumber", 0L);
			root.Add(status.Name, status);
			root.Add("Colors", NewColors());
			return root;
		}

		[Fact]
		public void PathGetSetReachesCollectionFieldsPropertiesAndTableRows()
		{
			Composite root = NewModel();
			root.SetValue("HeatStatus.POn", 12.5);
			KernelMessageUtils.SetValue(root, "Colors.[Path=b].RgbColor", 0xFF00);
			KernelMessageUtils.SetValue(root, "Colors.[2].RgbColor", 7);
			KernelMessageUtils.SetValue(root, "Colors.[Group=0&Path=c].Path", "c2");

			Assert.Equal(12.5, (double)KernelMessageUtils.GetValue(root, "HeatStatus.POn"));
			Assert.Equal(0L, (long)root.GetValue("HeatStatus.HeatNumber"));
			Assert.Equal(0xFF00, (int)root.GetValue("Colors.[1].RgbColor"));
			Assert.Equal("Path", root.GetValue("Colors.PK_COLUMN"));
			Table colors = (Table)root["Colors"];
			Assert.Same(colors[2], KernelMessageUtils.GetValue(colors, "[Path=c2]"));
			Assert.Equal(7, colors[2]["RgbColor"]);
		}

		[Fact]
		public void MissingPathThrowsPathNotFoundAndTryGetValueSaysFalse()
		{
			Composite root = NewModel();
			Assert.Throws<PathNotFoundException>(() => KernelMessageUtils.GetValue(root, "HeatStatus.POff"));
			Assert.Throws<PathNotFoundException>(() => KernelMessageUtils.SetValue(root, "Colors.[Path=z].RgbColor", 1));
			Assert.Throws<PathNotFoundException>(() => KernelMessageUtils.GetValue(root, "Colors.[3]"));
			object value;
			Assert.False(root.TryGetValue("Nothing.Here", out value));
			Assert.False(KernelMessageUtils.PathExist(root, "HeatStatus.POn.More"));
			Assert.True(KernelMessageUtils.PathExist(root, "HeatStatus.POn"));
		}

		[Fact]
		public void UnionAppendsRowsCloneCopiesSchemaOnlyCopyIsDeep()
		{
			Table older = NewColors();
			Table newer = NewColors();
			newer[0]["Path"] = "new";
			newer.Union(older);
			Assert.Equal(6, newer.Count);
			Assert.Equal("new", newer[0]["Path"]);
			Assert.Equal("c", newer[5]["Path"]);

			Table clone = (Table)older.Clone();
			clone.Columns.Add("Display", typeof(bool));
			Assert.Equal(0, clone.Count);
			Assert.Equal("Colors", clone.Name);
			Assert.False(older.Columns.Contains("Display"));

			Table copy = older.Copy() as Table;
			copy[0]["Path"] = "changed";
			copy.RemoveAt(1);
			Assert.Equal("a", older[0]["Path"]);
			Assert.Equal(3, older.Count);
		}

		[Fact]
		public void SerializeRoundTripKeepsTreeAndExactValueTypes()
		{
			Composite root = NewModel();
			object[] values = { 42L, (ushort)7, 3, 1.5, (short)-2, 5u, 2.5f, 9.99m, (byte)1, 'x', true, "text", null, new byte[] { 1, 2 },
				new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Utc), new DateTime(2024, 1, 2, 3, 4, 5, DateTimeKind.Local), DayOfWeek.Friday };
			for (int i = 0; i < values.Length; i++)
			{
				root.Properties.Add("P" + i, values[i]);
			}
			Binary raw = new Binary();
			raw.Memory = new byte[] { 9, 8, 7 };
			Composite package = new Composite("Package");
			package.Add("RawData", raw);
			root.Add(package.Name, package);
			((Table)root["Colors"])[1]["RgbColor"] = null;

			MemoryStream stream = new MemoryStream();
			byte[] first = MessageHandler.Serialize(root);
			stream.Write(first, 0, first.Length);
			((Table)root["Colors"]).Serialize(stream);
			stream.Position = 0;
			Composite back = MessageHandler.Unserialize(stream);
			Table table = new Table();
			table.Unserialize(stream);

			for (int i = 0; i < values.Length; i++)
			{
				Assert.Equal(values[i], back.Properties["P" + i]);
				Assert.Equal(values[i] == null ? null : values[i].GetType(), back.Properties["P" + i] == null ? null : back.Properties["P" + i].GetType());
			}
			Assert.Equal(DateTimeKind.Local, ((DateTime)back.Properties["P15"]).Kind);
			Assert.Equal(new[] { "HeatStatus", "Colors", "Package" }, new[] { back[0].Name, back[1].Name, back[2].Name });
			Assert.Equal(typeof(double), ((Collection)back["HeatStatus"]).Columns[0].Type);
			Assert.Equal(0L, back.GetValue("HeatStatus.HeatNumber"));
			Assert.Equal(new byte[] { 9, 8, 7 }, ((Binary)((Composite)back["Package"])["RawData"]).Memory);
			Assert.Null(back.GetValue("Colors.[Path=b].RgbColor"));
			Assert.Equal(2, back.GetValue("Colors.[Path=c].RgbColor"));
			Assert.Equal("Colors", table.Name);
			Assert.Equal(3, table.Count);
			Assert.Null(table[1]["RgbColor"]);
		}
	}
}
