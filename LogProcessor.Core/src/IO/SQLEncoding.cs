namespace LogProcessor.Core.IO
{
  using System.Xml;

  /// <summary>
  /// Reversible column names for SQL: characters that could break a [name] or 'name' identifier
  /// (spaces, brackets, quotes, ...) become _xHHHH_; letters, digits, '_' and '.' stay as they are.
  /// </summary>
  public static class SQLEncoding
  {
    public static string EncodeName(string name)
    {
      return XmlConvert.EncodeName(name);
    }

    public static string DecodeName(string name)
    {
      return XmlConvert.DecodeName(name);
    }
  }
}
