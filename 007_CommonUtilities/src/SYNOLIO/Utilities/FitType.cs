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
		Power = 3
	}
}
