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
        // Names used by the callers for the same storage types.
        Int16 = Short,
        UInt16 = UShort,
        Int32 = Integer,
        UInt32 = UInteger,
        Int64 = Long,
        UInt64 = ULong,
        IntegerNumeric = Integer,
    }
}
