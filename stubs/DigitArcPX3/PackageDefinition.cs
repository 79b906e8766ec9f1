// Stand-in for the px3 log package library (DigitArcPX3.LogPackage): the variables of a package,
// read from the XML <variables><variable name=".." datatype=".." />...</variables>.
using System.Collections.Generic;
using System.Xml;

namespace DigitArcPX3.LogPackage
{
	public class PackageDefinition
	{
		public PackageDefinition(string xml)
		{
			VariablesInfo = new List<VariableInfo>();
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("variable"))
			{
				VariablesInfo.Add(new VariableInfo(e.GetAttribute("name"), e.GetAttribute("datatype")));
			}
		}

		public List<VariableInfo> VariablesInfo { get; private set; }

		public int Count
		{
			get { return VariablesInfo.Count; }
		}
	}
}
