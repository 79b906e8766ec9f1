namespace LogProcessor.Core.Configuration
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Describes an input reader: its class, name, the default output target and the file
  /// extensions it reads (without dot). Properties carry run data shared with the writer.
  /// </summary>
  public class InputReaderMetadata
  {
    public InputReaderMetadata(Type type, string name, string description, string defaultTarget, string[] supportedExts)
    {
      Type = type;
      Name = name;
      Description = description;
      DefaultTarget = defaultTarget;
      SupportedExts = new List<string>(supportedExts);
      Properties = new Dictionary<string, object>();
    }

    public Type Type { get; private set; }

    public string Name { get; private set; }

    public string Description { get; private set; }

    public string DefaultTarget { get; private set; }

    public List<string> SupportedExts { get; private set; }

    public IDictionary<string, object> Properties { get; private set; }
  }
}
