/*
 * Reads one Burners log stream into column definitions and sample rows. ReadHeader unserializes a
 * message model from the stream, wraps it in a time package, and derives one column per variable
 * plus two trailing columns for a combined heat number and the timestamp. ReadData builds one row
 * per timestamp, copying the variable values and filling the two trailing slots in the same order
 * as those columns. Read runs both steps, and ReadData reads the header itself if that has not
 * happened yet.
 */
using Kernel.Message;
using Column = LogProcessor.Core.Configuration.Column;
using LogProcessor.Core.Configuration;
using LogProcessor.Core.IO;
using System;
using System.IO;

namespace LogProcessor.Burners.IO
{
    public class BurnersLogReader : LogReader
    {
        public BurnersLogReader(string filename): base(File.OpenRead(filename))
        {
        }

        public BurnersLogReader(Stream stream): base(stream)
        {
        }

        /// <summary>
        /// Set only at the end of a ReadHeader call that did not throw; the input reader and the
        /// push extension check it before using Columns.
        /// </summary>
        public bool HeaderRead { get; protected set; }

        public object[] this[int idx]
        {
            get
            {
                return Samples[idx];
            }
        }

        public Composite Model { get; protected set; }

        public global::Burners.LogPackage.TimePackage Package { get; protected set; }

        /// <summary>
        /// Settable from outside so a definition from an earlier file can take the place of this
        /// file's own; ReadHeader uses the package's definition only when this is null.
        /// </summary>
        public global::Burners.LogPackage.PackageDefinition Definition { get; set; }

        public void ReadHeader()
        {
            Model = MessageHandler.Unserialize(BaseStream);
            Package = new global::Burners.LogPackage.TimePackage(Model);
            if (Definition == null)
                Definition = Package.Definition;
            foreach (global::Burners.LogPackage.VariableInfo vInfo in Definition.VariablesInfo)
            {
                // A variable with no declared type becomes bool when its name contains "Bit"
                // (case-sensitive) and double otherwise.
                if (string.IsNullOrEmpty(vInfo.DataType))
                {
                    if (vInfo.Name.Contains("Bit"))
                    { 
                        Columns.Add(new Column(vInfo.Name, typeof(bool)));
                    }
                    else
                    { 
                        Columns.Add(new Column(vInfo.Name, typeof(double)));
                    }

                }
                // A register with a divisor other than 1 holds the divided value.
                else if (!string.IsNullOrEmpty(vInfo.Div) && vInfo.Div != "1")
                    Columns.Add(new Column(vInfo.Name, typeof(double)));
                else
                    Columns.Add(new Column(vInfo.Name, GetVariableType(vInfo.DataType)));
            }
            // These two columns come last, matching the two slots ReadData fills after the
            // variable values: the heat number at Definition.Count and the timestamp after it.
            Columns.Add(new Column("HeatNumber", null, typeof(long), AggregationType.Last, true, "HeatNumber"));
            Columns.Add(new Column(LogProcessorConfiguration.Defaults.TimestampColumn, null, typeof(DateTime), AggregationType.First, true, LogProcessorConfiguration.Defaults.TimestampColumn));
            // Convert.ToUInt32 throws OverflowException if the package reports a count outside the
            // uint range.
            NumberOfSamples = Convert.ToUInt32(Package.TotalSamples);
            HeaderRead = true;
        }

        public void ReadData()
        {
            if (!HeaderRead)
                ReadHeader();
            // Maps the four heat-number part names to their column positions; if any of them is
            // missing, the lookups below throw KeyNotFoundException.
            var idxProps = new System.Collections.Generic.Dictionary<string, int>();
            var propNames = new System.Collections.Generic.List<string>();
            for (int c =0;c<Columns.Count ;c++)
            {
                
                string propName = Columns[c].Name;
                propNames.Add(propName);
                if (propName.Equals("HeatStatus.HeatNumber1"))
                    idxProps.Add("HeatStatus.HeatNumber1", c);
                if (propName.Equals("HeatStatus.HeatNumber2"))
                    idxProps.Add("HeatStatus.HeatNumber2", c);
                if (propName.Equals("HeatStatus.HeatNumber3"))
                    idxProps.Add("HeatStatus.HeatNumber3", c);
                if (propName.Equals("HeatStatus.HeatNumber4"))
                    idxProps.Add("HeatStatus.HeatNumber4", c);

            }

            DateTime[] tstamps = Package.Timestamps;
            for (long t = 0; t < NumberOfSamples; t++)
            {
                // Rows are appended and then addressed by t, so this relies on Samples being empty
                // when the loop starts.
                Samples.Add(new object[Definition.Count + 2]);
                var currRow = Package.GetValues(tstamps[t]);
                Array.Copy(currRow, 0, Samples[(int)t], 0, Definition.Count);
                // The parts are unboxed with (int), so each must be stored as a boxed int; any
                // other boxed type throws InvalidCastException.
                Samples[(int)t][Definition.Count] = GetHeatNumber((int)currRow[idxProps["HeatStatus.HeatNumber1"]], (int)currRow[idxProps["HeatStatus.HeatNumber2"]], (int)currRow[idxProps["HeatStatus.HeatNumber3"]], (int)currRow[idxProps["HeatStatus.HeatNumber4"]]);
                Samples[(int)t][Definition.Count + 1] = tstamps[t];
            }
        }

        public override int Read()
        {
            // After this call HeaderRead is true, so ReadData does not read the header again; the
            // return value is always 0.
            ReadHeader();
            ReadData();
            return 0;
        }

        private Type GetVariableType(string value)
        {
            switch (value)
            {
                case "object":
                    return typeof(object);
                case "string":
                    return typeof(string);
                case "bool":
                    return typeof(bool);
                case "byte":
                    return typeof(byte);
                case "char":
                    return typeof(char);
                case "decimal":
                    return typeof(decimal);
                case "double":
                    return typeof(double);
                case "short":
                    return typeof(short);
                case "int":
                    return typeof(int);
                case "long":
                    return typeof(long);
                case "sbyte":
                    return typeof(sbyte);
                case "float":
                    return typeof(float);
                case "ushort":
                    return typeof(ushort);
                case "uint":
                    return typeof(uint);
                case "ulong":
                    return typeof(ulong);
                default:
                    // Names not in the list go to Type.GetType, which needs a resolvable type name
                    // and returns null when it finds none.
                    return Type.GetType(value);
            }
        }

        /// <summary>
        /// Packs four parts into one decimal number, four digits each: 12, 34, 56 and 78 give
        /// 12003400560078. A part of 10000 or more carries into the group to its left, and long is
        /// used because the result can exceed the int range.
        /// </summary>
        private long GetHeatNumber(int heatNumber1, int heatNumber2, int heatNumber3, int heatNumber4)
        {
            long hn = 0;
            hn += heatNumber1;
            hn *= 10000;
            hn += heatNumber2;
            hn *= 10000;
            hn += heatNumber3;
            hn *= 10000;
            hn += heatNumber4;
            return hn;
        }
    }
}
