/*
 * Raised when a unit name is not found; the text passed becomes the message.
 */
using System;

namespace CommonUtilities.UOM
{
	[Serializable]
	public class UnitNotFoundException : ApplicationException
	{
		public UnitNotFoundException() { }
		public UnitNotFoundException(string symbol) : base(symbol) { }
		public UnitNotFoundException(string symbol, Exception innerException) : base(symbol, innerException) { }
	}
}
