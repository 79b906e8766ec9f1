namespace LogProcessor.Core.Configuration
{
  using System;

  using LogProcessor.Core.IO;

  /// <summary>
  /// One field of a log: a source variable, an appended expression or an aggregate expression.
  /// Name is the native name, SqlName the column name in the database.
  /// </summary>
  public class Column
  {
    public Column()
      : this(null, null, typeof(double), AggregationType.None, true, null)
    {
    }

    public Column(Column column)
      : this(column.Name, column.Expression, column.ColumnType, column.Aggregation, column.Enabled, column.SqlName)
    {
    }

    public Column(string name, Type type)
      : this(name, null, type, AggregationType.None, true, SQLEncoding.EncodeName(name))
    {
    }

    public Column(string name, string expression, Type type, AggregationType aggregation, bool enabled, string sqlName)
    {
      Name = name;
      Expression = expression;
      ColumnType = type;
      Aggregation = aggregation;
      Enabled = enabled;
      SqlName = sqlName;
    }

    public string Name { get; set; }

    public string SqlName { get; set; }

    /// <summary>
    /// SQLite expression over [Column] operands; null for source columns.
    /// </summary>
    public string Expression { get; set; }

    public AggregationType Aggregation { get; set; }

    public Type ColumnType { get; set; }

    public bool Enabled { get; set; }
  }
}
