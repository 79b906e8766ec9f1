using System.IO;

namespace Burners.Data.Entities
{
    /// <summary>
    /// A parenthesis ("(", "((", ")", "))") or a logical operator ("and", "or") of a condition
    /// expression; empty when unused.
    /// </summary>
    public class OperatorConditionElement : IConditionElement
    {
        public OperatorConditionElement(string op)
        {
            Operator = op ?? string.Empty;
        }

        public string Operator { get; set; }

        public override string ToString()
        {
            return Operator;
        }

        public void Serialize(Stream stream)
        {
            var writer = new BinaryWriter(stream);
            writer.Write(Operator);
            writer.Flush();
        }

        public void Unserialize(Stream stream)
        {
            Operator = new BinaryReader(stream).ReadString();
        }
    }
}
