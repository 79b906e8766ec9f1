/*
 * Holds the three column lists of a run and converts them to and from XML. LoadXML parses a
 * document whose root must be LogProcessorConfiguration, then fills Columns, AppendColumns and
 * AggregateColumns in that order from the like-named sections. WriteXml emits the same three
 * sections with SqlName always present, so a saved configuration loads back into the same lists.
 * The constructor creates each list empty, so a missing section reads as an empty list rather than
 * null.
 */
namespace LogProcessor.Core.Configuration
{
  using System;
  using System.Globalization;
  using System.Xml;

  using LogProcessor.Core.IO;

  /// <summary>
  /// The source columns, the appended expression columns and the aggregate columns of a run.
  /// XML form (attributes SqlName, Expression are optional):
  /// &lt;LogProcessorConfiguration&gt;
  ///   &lt;Columns&gt;&lt;Column Name="Temp" SqlName="Temp" Type="System.Single" Aggregation="Avg" /&gt;&lt;/Columns&gt;
  ///   &lt;AppendColumns&gt;&lt;Column Name="Root" Type="System.Double" Aggregation="Avg" Expression="sqrt([Temp])" /&gt;&lt;/AppendColumns&gt;
  ///   &lt;AggregateColumns /&gt;
  /// &lt;/LogProcessorConfiguration&gt;
  /// </summary>
  public class LogProcessorConfiguration
  {
    public const string RootElement = "LogProcessorConfiguration";

    public static class Defaults
    {
      /// <summary>
      /// Name of the column that the Last and First aggregations order by in the SQLite views
      /// builder.
      /// </summary>
      public const string TimestampColumn = "Timestamp";
    }

    public LogProcessorConfiguration()
      : this(new ColumnsCollection())
    {
    }

    public LogProcessorConfiguration(ColumnsCollection columns)
    {
      // The given collection is kept by reference, so later changes to it show in Columns.
      Columns = columns;
      AppendColumns = new ColumnsCollection();
      AggregateColumns = new ColumnsCollection();
    }

    public ColumnsCollection Columns { get; protected set; }

    public ColumnsCollection AppendColumns { get; protected set; }

    public ColumnsCollection AggregateColumns { get; protected set; }

    /// <summary>
    /// Logs an Error before rethrowing when the XML cannot be read.
    /// </summary>
    public static LogProcessorConfiguration LoadXML(string xml)
    {
      try
      {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(xml);
        // A document with another root is rejected with an XmlException, which the catch below
        // logs and rethrows just like a parse error.
        if (doc.DocumentElement.Name != RootElement)
        {
          throw new XmlException("The root element must be " + RootElement + ".");
        }

        LogProcessorConfiguration cfg = new LogProcessorConfiguration();
        ReadColumns(doc.DocumentElement, "Columns", cfg.Columns);
        ReadColumns(doc.DocumentElement, "AppendColumns", cfg.AppendColumns);
        ReadColumns(doc.DocumentElement, "AggregateColumns", cfg.AggregateColumns);
        return cfg;
      }
      catch (Exception ex)
      {
        EventLogManager.Exception(EventLogManager.Logger, "Loading configuration.", ex);
        throw;
      }
    }

    /// <summary>
    /// Writes the whole root element.
    /// </summary>
    public void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement(RootElement);
      WriteColumns(writer, "Columns", Columns);
      WriteColumns(writer, "AppendColumns", AppendColumns);
      WriteColumns(writer, "AggregateColumns", AggregateColumns);
      writer.WriteEndElement();
    }

    private static void ReadColumns(XmlElement root, string name, ColumnsCollection columns)
    {
      // root[name] gives the first child element with that name, or null when the section is
      // absent; an absent section leaves the list empty.
      XmlElement list = root[name];
      if (list == null)
      {
        return;
      }

      // GetElementsByTagName searches all descendants of the section, not only its direct
      // children.
      foreach (XmlElement e in list.GetElementsByTagName("Column"))
      {
        string colName = e.GetAttribute("Name");
        // Without SqlName, the database name is Name passed through SQLEncoding, e.g. "Temp" stays
        // "Temp" while "Air Temp" becomes "Air_x0020_Temp".
        string sqlName = e.HasAttribute("SqlName") ? e.GetAttribute("SqlName") : SQLEncoding.EncodeName(colName);
        string expression = e.HasAttribute("Expression") ? e.GetAttribute("Expression") : null;
        // The Type attribute must be a name Type.GetType can resolve, such as System.Single;
        // passing true makes an unknown or missing name throw instead of giving null.
        Type type = Type.GetType(e.GetAttribute("Type"), true);
        // Enum.Parse is case-sensitive here and throws on a missing (empty) or unknown Aggregation
        // value.
        AggregationType aggregation = (AggregationType)Enum.Parse(typeof(AggregationType), e.GetAttribute("Aggregation"));
        columns.Add(new Column(colName, expression, type, aggregation, true, sqlName));
      }
    }

    private static void WriteColumns(XmlWriter writer, string name, ColumnsCollection columns)
    {
      writer.WriteStartElement(name);
      foreach (Column column in columns)
      {
        writer.WriteStartElement("Column");
        writer.WriteAttributeString("Name", column.Name);
        // SqlName is always written, so a reloaded column keeps its database name even where
        // encoding Name would give another.
        writer.WriteAttributeString("SqlName", column.SqlName);
        writer.WriteAttributeString("Type", column.ColumnType.FullName);
        writer.WriteAttributeString("Aggregation", column.Aggregation.ToString());
        // Expression is left out when null, and ReadColumns reads its absence back as null through
        // HasAttribute.
        if (column.Expression != null)
        {
          writer.WriteAttributeString("Expression", column.Expression);
        }

        writer.WriteEndElement();
      }

      writer.WriteEndElement();
    }
  }
}
