/*
 * Drives reading, view building and writing over one cached SQLite manager and keeps counters for
 * GetSummary. The public Verify, Process and Rewrite entry points all end in the private Run,
 * Rewrite or Verify, and each of those takes its manager from GetDbManager, so consecutive calls
 * with the same sqlitePath share one SQLiteDbManager and its data. Column lists come from
 * GetColumns, which asks the reader for the header columns and, given a configuration, adds its
 * extra columns. Failures are counted in _failures; the Failed helper also logs them, while failed
 * view creation is only counted.
 */
namespace LogProcessor.Core.Db.SQLite
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Data.SQLite;
  using System.Diagnostics;
  using System.Globalization;
  using System.IO;

  using LogProcessor.Core.Configuration;

  /// <summary>
  /// The pipeline over one SQLite database: the reader loads the inputs into Logs, the views are
  /// recreated from the definition, and the writer (if any) writes FinalView into the output folder.
  /// Logs is cleared once at the start of a run; a batch run reads all inputs and writes once, a
  /// per-file run reads and writes after each input. The reader's metadata properties (e.g. the
  /// rph "InputFiles") are handed to the writer before it writes.
  /// </summary>
  public class SQLiteLogProcessor : ILogProcessor
  {
    private readonly ILogInputReader _reader;

    private readonly ILogOutputWriter _writer;

    /// <summary>
    /// Started when the processor is built, so the time in GetSummary covers everything since
    /// construction rather than one run.
    /// </summary>
    private readonly Stopwatch _watch = Stopwatch.StartNew();

    /// <summary>
    /// Manager for _sqlitePath; GetDbManager replaces it when another path is asked for, and
    /// Dispose releases it.
    /// </summary>
    private SQLiteDbManager _dbManager;

    private string _sqlitePath;

    /// <summary>
    /// These counters only grow; no member resets them, so GetSummary reports totals over the
    /// lifetime of this instance.
    /// </summary>
    private int _files;

    private uint _samples;

    private uint _rows;

    private int _failures;

    static SQLiteLogProcessor()
    {
      // SQLiteDbManager registers these only in its in-memory constructor; file databases need them too.
      SQLiteFunction.RegisterFunction(typeof(SQLiteSqrtFunction));
      SQLiteFunction.RegisterFunction(typeof(SQLitePowFunction));
    }

    public SQLiteLogProcessor(ILogInputReader reader, ILogOutputWriter writer, bool transformLog)
    {
      _reader = reader;
      _writer = writer;
    }

    /// <summary>
    /// When set, the builders also create AggregateView and the aggregate expression columns, so
    /// FinalView holds one aggregated row.
    /// </summary>
    public bool IncludeAggregateColumns { get; set; }

    public string GetSummary()
    {
      // _sqlitePath stays null until a database has been opened, and string.Format prints null as
      // an empty name.
      return string.Format(
        CultureInfo.InvariantCulture,
        "Summary: {0} input file(s), {1} sample(s) read, {2} row(s) written by {3}, {4} failure(s), database {5}, {6:0.0} s.",
        _files,
        _samples,
        _rows,
        _writer != null ? _writer.Metadata.Name : "no writer",
        _failures,
        _sqlitePath,
        _watch.Elapsed.TotalSeconds);
    }

    public bool VerifyConfig(string configPath, string scriptPath, string sqlitePath, string[] inputPahts)
    {
      try
      {
        // A configuration that fails to load is logged twice, once inside LoadXML and once by
        // Failed below, which also counts it.
        LogProcessorConfiguration config = LogProcessorConfiguration.LoadXML(File.ReadAllText(configPath));
        SchemaViewsDefinition definition = new SQLiteSchemaViewsBuilder(config).BuildSchemaDefinition(IncludeAggregateColumns);
        if (!string.IsNullOrEmpty(scriptPath))
        {
          // The generated script is saved before verifying, so it is written even when
          // verification then fails.
          File.WriteAllText(scriptPath, definition.Script);
        }

        // Passing no configuration gives the header columns only, without append or aggregate
        // columns merged in.
        return Verify(definition, sqlitePath, GetColumns(inputPahts, null));
      }
      catch (Exception ex)
      {
        return Failed("Verifying configuration " + configPath, ex);
      }
    }

    public bool VerifyScriptFile(string scriptPath, string sqlitePath, ColumnsCollection columns)
    {
      try
      {
        return VerifyScript(File.ReadAllText(scriptPath), sqlitePath, columns);
      }
      catch (Exception ex)
      {
        return Failed("Verifying script " + scriptPath, ex);
      }
    }

    public bool VerifyScript(string script, string sqlitePath, string[] inputPahts)
    {
      return VerifyScript(script, sqlitePath, GetColumns(inputPahts, null));
    }

    public bool VerifyScript(string script, string sqlitePath, ColumnsCollection columns)
    {
      try
      {
        // CreateFromScript wraps the text unchanged; the SQL is only run when the views are
        // recreated in Verify.
        return Verify(SchemaViewsDefinition.CreateFromScript(script), sqlitePath, columns);
      }
      catch (Exception ex)
      {
        return Failed("Verifying script", ex);
      }
    }

    /// <summary>
    /// With verify, the views are first checked against the inputs' columns and nothing is
    /// processed when they fail.
    /// </summary>
    public void ProcessFromConfiguration(LogProcessorConfiguration config, string outputDir, string sqlitePath, bool verify, string[] inputPahts)
    {
      // The final false selects a per-file run, reading and writing after each input.
      Run(config, outputDir, sqlitePath, verify, inputPahts, false);
    }

    public void Process(SchemaViewsDefinition definition, string outputDir, string sqlitePath, string[] inputPahts)
    {
      Process(definition, outputDir, sqlitePath, GetColumns(inputPahts, null), inputPahts);
    }

    public void Process(SchemaViewsDefinition definition, string outputDir, string sqlitePath, ColumnsCollection columns, string[] inputPahts)
    {
      Run(definition, outputDir, sqlitePath, columns, inputPahts, false);
    }

    public void ProcessBatchFromConfiguration(LogProcessorConfiguration config, string outputDir, string sqlitePath, bool verify, string[] inputPahts)
    {
      Run(config, outputDir, sqlitePath, verify, inputPahts, true);
    }

    public void ProcessBatch(SchemaViewsDefinition definition, string outputDir, string sqlitePath, string[] inputPahts)
    {
      ProcessBatch(definition, outputDir, sqlitePath, GetColumns(inputPahts, null), inputPahts);
    }

    public void ProcessBatch(SchemaViewsDefinition definition, string outputDir, string sqlitePath, ColumnsCollection columns, string[] inputPahts)
    {
      Run(definition, outputDir, sqlitePath, columns, inputPahts, true);
    }

    /// <summary>
    /// Re-generates the outputs from the Logs already in the database at sqlitePath; the input
    /// paths are only read for their headers.
    /// </summary>
    public bool RewriteConfiguration(string configPath, string sqlitePath, string outputDir, string[] inputPahts)
    {
      try
      {
        LogProcessorConfiguration config = LogProcessorConfiguration.LoadXML(File.ReadAllText(configPath));
        SchemaViewsDefinition definition = new SQLiteSchemaViewsBuilder(config).BuildSchemaDefinition(IncludeAggregateColumns);
        return Rewrite(definition, sqlitePath, outputDir, GetColumns(inputPahts, config));
      }
      catch (Exception ex)
      {
        return Failed("Re-processing with configuration " + configPath, ex);
      }
    }

    public bool RewriteScript(string scriptInPath, string sqlitePath, string outputDir, string[] inputPahts)
    {
      return RewriteScript(SchemaViewsDefinition.CreateFromScript(scriptInPath), sqlitePath, outputDir, inputPahts);
    }

    public bool RewriteScript(SchemaViewsDefinition definition, string sqlitePath, string outputDir, string[] inputPahts)
    {
      try
      {
        return Rewrite(definition, sqlitePath, outputDir, GetColumns(inputPahts, null));
      }
      catch (Exception ex)
      {
        return Failed("Re-processing with script", ex);
      }
    }

    public void Dispose()
    {
      if (_dbManager != null)
      {
        _dbManager.Dispose();
        _dbManager = null;
      }
    }

    private void Run(LogProcessorConfiguration config, string outputDir, string sqlitePath, bool verify, string[] inputPahts, bool batch)
    {
      // Nothing here is caught, so exceptions from building, verifying or running reach the caller
      // of ProcessFromConfiguration or ProcessBatchFromConfiguration.
      SchemaViewsDefinition definition = new SQLiteSchemaViewsBuilder(config).BuildSchemaDefinition(IncludeAggregateColumns);
      ColumnsCollection columns = GetColumns(inputPahts, config);
      // Verify uses the same cached manager, so its table and views are on the database that this
      // run then clears and fills.
      if (verify && !Verify(definition, sqlitePath, columns))
      {
        return;
      }

      Run(definition, outputDir, sqlitePath, columns, inputPahts, batch);
    }

    private void Run(SchemaViewsDefinition definition, string outputDir, string sqlitePath, ColumnsCollection columns, string[] inputPahts, bool batch)
    {
      IDbManager dbManager = GetDbManager(sqlitePath);
      // Logs is cleared only here, once per Run; ReadAndWrite does not clear it between inputs of
      // a per-file run.
      dbManager.ClearLogs();
      if (batch)
      {
        ReadAndWrite(dbManager, definition, outputDir, columns, inputPahts);
        return;
      }

      foreach (string path in inputPahts)
      {
        // Each path is wrapped in a one-element array so the reader, views and writer run once per
        // input, e.g. three paths give three reads and up to three writes.
        ReadAndWrite(dbManager, definition, outputDir, columns, new[] { path });
      }
    }

    private void ReadAndWrite(IDbManager dbManager, SchemaViewsDefinition definition, string outputDir, ColumnsCollection columns, string[] inputPahts)
    {
      // Counted before reading, so an input whose read throws is still included in _files.
      _files += inputPahts.Length;
      _samples += _reader.ReadInput(inputPahts, dbManager);
      string error;
      // Views are recreated after every read; when that fails the error text is not used, the
      // failure is counted and nothing is written for these inputs.
      if (!dbManager.RecreateViews(definition, out error))
      {
        _failures++;
        return;
      }

      Write(dbManager, outputDir, columns);
    }

    /// <summary>
    /// Rewrite neither clears Logs nor reads inputs, so it works on whatever Logs already holds in
    /// the database at sqlitePath.
    /// </summary>
    private bool Rewrite(SchemaViewsDefinition definition, string sqlitePath, string outputDir, ColumnsCollection columns)
    {
      IDbManager dbManager = GetDbManager(sqlitePath);
      string error;
      if (!dbManager.RecreateViews(definition, out error))
      {
        _failures++;
        return false;
      }

      Write(dbManager, outputDir, columns);
      return true;
    }

    private bool Verify(SchemaViewsDefinition definition, string sqlitePath, ColumnsCollection columns)
    {
      IDbManager dbManager = GetDbManager(sqlitePath);
      string error;
      // CreateTable runs first so the views are created over a table with the inputs' columns;
      // when it returns false the views are not tried.
      if (!dbManager.CreateTable(columns) || !dbManager.RecreateViews(definition, out error))
      {
        _failures++;
        return false;
      }

      // FinalView is then queried through GetData; the returned data is only disposed, the call
      // itself is the check.
      using (DataSet data = dbManager.GetData("FinalView"))
      {
        return true;
      }
    }

    private void Write(IDbManager dbManager, string outputDir, ColumnsCollection columns)
    {
      // With no writer or no output folder the run only loads data and builds views, and this is
      // not counted as a failure.
      if (_writer == null || string.IsNullOrEmpty(outputDir))
      {
        return;
      }

      // Reader properties are copied key by key, overwriting writer values under the same key, so
      // e.g. the reader's InputFiles reaches the writer before every write.
      foreach (KeyValuePair<string, object> property in _reader.Metadata.Properties)
      {
        _writer.Metadata.Properties[property.Key] = property.Value;
      }

      _rows += _writer.WriteOutput(dbManager, outputDir, columns);
    }

    /// <summary>
    /// The columns named in the input headers, then the configuration's append and aggregate
    /// columns, so a writer can map database names back to native names.
    /// </summary>
    private ColumnsCollection GetColumns(string[] inputPahts, LogProcessorConfiguration config)
    {
      // Reader columns come first, so a header column wins over a configuration column with the
      // same native Name, and that configuration column is skipped.
      ColumnsCollection columns = new ColumnsCollection();
      _reader.PopulateColumns(inputPahts, columns);
      if (config != null)
      {
        // Append columns are added before aggregate columns, so a name present in both keeps the
        // append column.
        List<Column> added = new List<Column>(config.AppendColumns);
        added.AddRange(config.AggregateColumns);
        foreach (Column column in added)
        {
          if (columns.IndexOfColumn(column.Name) == -1)
          {
            columns.Add(column);
          }
        }
      }

      return columns;
    }

    private IDbManager GetDbManager(string sqlitePath)
    {
      // A different path first calls this class's Dispose, which disposes the old manager and
      // nulls it, before a new manager is made for the new path.
      if (_dbManager == null || _sqlitePath != sqlitePath)
      {
        Dispose();
        _dbManager = new SQLiteDbManager(sqlitePath);
        _sqlitePath = sqlitePath;
      }

      return _dbManager;
    }

    private bool Failed(string message, Exception ex)
    {
      // Counts and logs the exception and returns false, so each catch block can return its result
      // directly.
      _failures++;
      EventLogManager.Exception(EventLogManager.Logger, message, ex);
      return false;
    }
  }
}
