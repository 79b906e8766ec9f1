// Stand-in for the px3 log package library (DigitArcPX3.LogPackage): one logged variable.
namespace DigitArcPX3.LogPackage
{
	public class VariableInfo
	{
		public VariableInfo(string name, string dataType)
		{
			Name = name;
			DataType = dataType;
		}

		public string Name { get; private set; }

		/// <summary>
		/// C# keyword of the value type (double, int, ...); empty when not given.
		/// </summary>
		public string DataType { get; private set; }
	}
}
