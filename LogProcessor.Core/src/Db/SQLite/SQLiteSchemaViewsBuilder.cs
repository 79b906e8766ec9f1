namespace LogProcessor.Core.Db.SQLite
{
  using System.Collections.Generic;
  using System.Globalization;
  using System.Text;

  using LogProcessor.Core.Configuration;

  /// <summary>
  /// One view per append column, each adding its expression to the view before it (so an
  /// expression may use earlier append columns): Append1 over Logs, Append2 over Append1, ...
  /// FinalView selects everything from the last one. With aggregates, AggregateView reduces that to
  /// one row (each column with an Aggregation other than None, Last/First by Timestamp) and
  /// FinalView adds the aggregate column expressions to it; with no such column, the script is the
  /// one without aggregates.
  /// </summary>
  public class SQLiteSchemaViewsBuilder : SchemaViewsBuilder
  {
    public SQLiteSchemaViewsBuilder(LogProcessorConfiguration configuration)
      : base(configuration)
    {
    }

    public override SchemaViewsDefinition BuildSchemaDefinition(bool includeAggregateColumns)
    {
      StringBuilder script = new StringBuilder();
      string from = "Logs";
      int n = 0;
      foreach (Column column in Configuration.AppendColumns)
      {
        n++;
        string view = "Append" + n.ToString(CultureInfo.InvariantCulture);
        script.AppendLine(string.Format(CultureInfo.InvariantCulture, "CREATE VIEW {0} AS SELECT *, ({1}) AS [{2}] FROM {3};", view, column.Expression, column.SqlName, from));
        from = view;
      }

      if (!includeAggregateColumns)
      {
        script.AppendLine("CREATE VIEW FinalView AS SELECT * FROM " + from + ";");
        return new SchemaViewsDefinition(script.ToString());
      }

      List<string> aggregates = new List<string>();
      List<Column> columns = new List<Column>(Configuration.Columns);
      columns.AddRange(Configuration.AppendColumns);
      foreach (Column column in columns)
      {
        string sql = GetAggregate(column, from);
        if (sql != null)
        {
          aggregates.Add(sql + " AS [" + column.SqlName + "]");
        }
      }

      if (aggregates.Count == 0)
      {
        return BuildSchemaDefinition(false);
      }

      script.AppendLine("CREATE VIEW AggregateView AS SELECT " + string.Join(", ", aggregates) + " FROM " + from + ";");
      StringBuilder final = new StringBuilder("CREATE VIEW FinalView AS SELECT *");
      foreach (Column column in Configuration.AggregateColumns)
      {
        final.Append(", (" + column.Expression + ") AS [" + column.SqlName + "]");
      }

      script.AppendLine(final.ToString() + " FROM AggregateView;");
      return new SchemaViewsDefinition(script.ToString());
    }

    private static string GetAggregate(Column column, string from)
    {
      string name = "[" + column.SqlName + "]";
      string timestamp = "[" + LogProcessorConfiguration.Defaults.TimestampColumn + "]";
      switch (column.Aggregation)
      {
        case AggregationType.Avg:
          return "AVG(" + name + ")";
        case AggregationType.Count:
          return "COUNT(" + name + ")";
        case AggregationType.Max:
          return "MAX(" + name + ")";
        case AggregationType.Min:
          return "MIN(" + name + ")";
        case AggregationType.Sum:
          return "SUM(" + name + ")";
        case AggregationType.Last:
          return "(SELECT " + name + " FROM " + from + " ORDER BY " + timestamp + " DESC LIMIT 1)";
        case AggregationType.First:
          return "(SELECT " + name + " FROM " + from + " ORDER BY " + timestamp + " LIMIT 1)";
        default:
          return null;
      }
    }
  }
}
