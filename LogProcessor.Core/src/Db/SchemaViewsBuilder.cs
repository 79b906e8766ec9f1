namespace LogProcessor.Core.Db
{
  using LogProcessor.Core.Configuration;

  /// <summary>
  /// Turns a configuration into the views script of a database.
  /// </summary>
  public abstract class SchemaViewsBuilder
  {
    protected SchemaViewsBuilder(LogProcessorConfiguration configuration)
    {
      Configuration = configuration;
    }

    public LogProcessorConfiguration Configuration { get; private set; }

    public abstract SchemaViewsDefinition BuildSchemaDefinition(bool includeAggregateColumns);
  }
}
