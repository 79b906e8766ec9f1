namespace LogProcessor.Core.Configuration
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Describes an output writer: its class and name. Properties carry run data from the reader.
  /// </summary>
  public class OutputWriterMetadata
  {
    public OutputWriterMetadata(Type type, string name, string description)
    {
      Type = type;
      Name = name;
      Description = description;
      Properties = new Dictionary<string, object>();
    }

    public Type Type { get; private set; }

    public string Name { get; private set; }

    public string Description { get; private set; }

    public IDictionary<string, object> Properties { get; private set; }
  }
}
