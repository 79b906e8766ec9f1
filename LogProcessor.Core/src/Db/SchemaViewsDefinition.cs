namespace LogProcessor.Core.Db
{
  /// <summary>
  /// The SQL script that creates the views over the Logs table, ending in FinalView.
  /// </summary>
  public class SchemaViewsDefinition
  {
    public SchemaViewsDefinition(string script)
    {
      Script = script;
    }

    public string Script { get; private set; }

    public static SchemaViewsDefinition CreateFromScript(string script)
    {
      return new SchemaViewsDefinition(script);
    }
  }
}
