/*
 * Holds a text paired with a ChartType value and has no behaviour of its own.
 */
namespace Burners.UI.Compounds.Infrastructure
{
	public class ChartTypeItem
	{
		#region Properties

		public string text { get; set; }

		public Burners.UI.Model.ChartType chartType { get; set; }

		#endregion
	}
}
