namespace SYNOLIO.Utilities
{
	/// <summary>
	/// Numeric values are explicit so they stay stable if stored or exchanged.
	/// </summary>
	public enum FitType
	{
		Linear = 0,
		Exponential = 1,
		Logarithmic = 2,
		Power = 3,
		/// <summary>
		/// The linear least-squares fit: CurveFit computes it as Linear. A value of its own, not an
		/// alias of Linear, so Enum.GetValues lists each value once (ProfileChartOptionsDialog maps
		/// the list index to the value).
		/// </summary>
		LeastSquare = 4
	}
}
