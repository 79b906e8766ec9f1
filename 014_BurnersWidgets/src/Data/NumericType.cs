namespace Burners.Widgets.Data
{
    /// <summary>
    /// Numeric storage type behind a value, signed and unsigned integers or floating point.
    /// </summary>
    public enum NumericType
    {
        Short,
        UShort,
        Integer,
        UInteger,
        Long,
        ULong,
        Single,
        Double,
    }
}
