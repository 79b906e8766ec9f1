namespace LogProcessor.Core.Configuration
{
  using System.Collections.Generic;

  public class ColumnsCollection : List<Column>
  {
    /// <summary>
    /// Index of the first column with the given native name, or -1.
    /// </summary>
    public int IndexOfColumn(string name)
    {
      return FindIndex(c => c.Name == name);
    }

    /// <summary>
    /// Index of the first column with the given database name, or -1.
    /// </summary>
    public int IndexOfDbColumn(string sqlName)
    {
      return FindIndex(c => c.SqlName == sqlName);
    }
  }
}
