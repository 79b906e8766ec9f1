/*
 * Holds the attributes of one package variable as GetVariable reads them from the XML definition.
 */
namespace Burners.LogPackage {
    public struct VariableInfo {
        public string Name;
        public string DataType;
        public string Units;
        public bool Log;
        /// <summary>
        /// Stays the raw attribute text, unlike the parsed divisor that GetDivisor returns.
        /// </summary>
        public string Div;
        public bool Display;
        public int Position;

        /// <summary>
        /// Strings start empty rather than null, and Position -1 means no known slot.
        /// </summary>
        public VariableInfo(string name) {
            Name = name;
            DataType = string.Empty;
            Units = string.Empty;
            Log = false;
            Div = string.Empty;
            Display = false;
            Position = -1;
        }

        public VariableInfo(string name, string dataType, string units, bool log, string div, bool display, int position) {
            Name = name;
            DataType = dataType;
            Units = units;
            Log = log;
            Div = div;
            Display = display;
            Position = position;
        }
    }
}
