namespace LogProcessor.Core.Configuration
{
  /// <summary>
  /// Values are explicit so stored or configured numbers stay stable; Last is 6, after None; First is 7.
  /// </summary>
  public enum AggregationType
  {
    Avg = 0,

    Count = 1,

    Max = 2,

    Min = 3,

    Sum = 4,

    None = 5,

    Last = 6,

    First = 7,
  }
}
