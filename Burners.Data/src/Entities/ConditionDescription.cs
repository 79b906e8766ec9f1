/*
 * Describes one comparison of a variable and turns it into three forms: NCalc text for
 * ConditionExpression, a label line for display, and a binary record. Unserialize reads that
 * record back field by field in the order Serialize writes it.
 */
using System;
using System.Globalization;
using System.IO;

namespace Burners.Data.Entities
{
    /// <summary>
    /// One comparison of a variable against values. Condition is one of "&gt;", "&gt;=", "&lt;",
    /// "&lt;=", "==", "&lt;&gt;" or "btwn" (Value1 to Value2, both included).
    /// </summary>
    public class ConditionDescription : IConditionElement
    {
        public ConditionDescription(string path)
        {
            // A null path becomes empty, so ToExpression and Serialize start from a string.
            Path = path ?? string.Empty;
            Label = Path;
            Condition = ">";
        }

        public string Path { get; set; }
        public string Label { get; set; }
        public string Condition { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }

        /// <summary>
        /// The comparison as NCalc text, the variable written as the parameter [Path].
        /// </summary>
        public string ToExpression()
        {
            string p = "[" + Path + "]";
            string v1 = Number(Value1);
            switch (Condition)
            {
                case "btwn":
                    // Bounds are ordered before writing, so Value1 10 and Value2 5 on path T give
                    // ([T] >= 5.0 and [T] <= 10.0).
                    return string.Format("({0} >= {1} and {0} <= {2})", p, Number(Math.Min(Value1, Value2)), Number(Math.Max(Value1, Value2)));
                case "<>":
                    // NCalc text uses != for the stored <> condition.
                    return p + " != " + v1;
                default:
                    return p + " " + Condition + " " + v1;
            }
        }

        private static string Number(double value)
        {
            // The invariant culture keeps a dot as the decimal separator, and the format forces
            // one decimal, so 5 becomes 5.0 and 2.5 stays 2.5.
            return value.ToString("0.0###############", CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            string label = string.IsNullOrEmpty(Label) ? Path : Label;
            if (Condition == "btwn")
                return string.Format(CultureInfo.InvariantCulture, "{0} btwn {1} - {2}", label, Value1, Value2);
            return string.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", label, Condition, Value1);
        }

        public void Serialize(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write(Path);
            writer.Write(Label ?? string.Empty);
            writer.Write(Condition);
            writer.Write(Value1);
            writer.Write(Value2);
            // Flushed but not disposed, because disposing the writer would close the stream that
            // later records are written to.
            writer.Flush();
        }

        public void Unserialize(Stream stream)
        {
            var reader = new BinaryReader(stream);
            Path = reader.ReadString();
            Label = reader.ReadString();
            Condition = reader.ReadString();
            Value1 = reader.ReadDouble();
            Value2 = reader.ReadDouble();
        }
    }
}
