namespace LogProcessor.GUI.Configuration
{
    /// <summary>
    /// What the column editor holds: a source column, an append column (an expression over the
    /// log rows) or an aggregate column (an expression over the aggregated values).
    /// </summary>
    public enum ColumnItemType
    {
        Column,
        Append,
        Aggregate
    }
}
