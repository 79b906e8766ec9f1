namespace LogProcessor.Core.Db.SQLite
{
  using System;
  using System.Data.SQLite;
  using System.Globalization;

  /// <summary>
  /// sqrt(x) for view expressions; NULL gives NULL.
  /// </summary>
  [SQLiteFunction(Name = "sqrt", Arguments = 1, FuncType = FunctionType.Scalar)]
  public class SQLiteSqrtFunction : SQLiteFunction
  {
    public override object Invoke(object[] args)
    {
      if (args[0] == null || args[0] is DBNull)
      {
        return null;
      }

      return Math.Sqrt(Convert.ToDouble(args[0], CultureInfo.InvariantCulture));
    }
  }

  /// <summary>
  /// pow(x, y) for view expressions; NULL in either gives NULL.
  /// </summary>
  [SQLiteFunction(Name = "pow", Arguments = 2, FuncType = FunctionType.Scalar)]
  public class SQLitePowFunction : SQLiteFunction
  {
    public override object Invoke(object[] args)
    {
      if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull)
      {
        return null;
      }

      return Math.Pow(Convert.ToDouble(args[0], CultureInfo.InvariantCulture), Convert.ToDouble(args[1], CultureInfo.InvariantCulture));
    }
  }
}
