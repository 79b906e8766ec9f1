/*
 * Event data that carries a ConditionExpression together with an error string. The constructor
 * stores both values as given, and both properties can still be set afterwards.
 */
using System;

namespace Burners.UI.Compounds.Infrastructure
{
	public class ConditionChangedEventArg : EventArgs
	{
		#region Properties

		public Burners.Data.Entities.ConditionExpression ConditionExpression { get; set; }

		public string Error { get; set; }

		#endregion


		#region Constructors

		public ConditionChangedEventArg(Burners.Data.Entities.ConditionExpression condExp, string error)
		{
			ConditionExpression = condExp;
			Error = error;
		}
		#endregion
	}
}
