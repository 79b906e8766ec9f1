/*
 * Disposable contract for the processing front end. It verifies configuration and script files,
 * runs processing from a LogProcessorConfiguration or a SchemaViewsDefinition in single or batch
 * form, and rewrites configurations and scripts. Every method except GetSummary takes a
 * sqlitePath, and many also take an output directory and input paths.
 */
using System;

namespace LogProcessor.Core
{
  using LogProcessor.Core.Configuration;
  using LogProcessor.Core.Db;

  public interface ILogProcessor : IDisposable
  {
    #region Properties

    bool IncludeAggregateColumns { get; set; }

    #endregion Properties

    #region Methods

    string GetSummary();

    bool VerifyConfig(string configPath, string scriptPath, string sqlitePath, string[] inputPahts);

    bool VerifyScriptFile(string scriptPath, string sqlitePath, ColumnsCollection columns);

    /// <summary>
    /// The VerifyScript overloads take the same script text and differ only in receiving input
    /// paths or a ColumnsCollection; Process and ProcessBatch offer the same choice.
    /// </summary>
    bool VerifyScript(string script, string sqlitePath, string[] inputPahts);

    bool VerifyScript(string script, string sqlitePath, ColumnsCollection columns);

    void ProcessFromConfiguration(LogProcessorConfiguration config, string outputDir, string sqlitePath, bool verify, string[] inputPahts);

    void Process(SchemaViewsDefinition definition, string outputDir, string sqlitePath, string[] inputPahts);

    void Process(SchemaViewsDefinition definition, string outputDir, string sqlitePath, ColumnsCollection columns, string[] inputPahts);

    void ProcessBatchFromConfiguration(LogProcessorConfiguration config, string outputDir, string sqlitePath, bool verify, string[] inputPahts);

    void ProcessBatch(SchemaViewsDefinition definition, string outputDir, string sqlitePath, string[] inputPahts);

    void ProcessBatch(SchemaViewsDefinition definition, string outputDir, string sqlitePath, ColumnsCollection columns, string[] inputPahts);

    bool RewriteConfiguration(string configPath, string sqlitePath, string outputDir, string[] inputPahts);

    bool RewriteScript(string scriptInPath, string sqlitePath, string outputDir, string[] inputPahts);

    bool RewriteScript(SchemaViewsDefinition definition, string sqlitePath, string outputDir, string[] inputPahts);

    #endregion Methods
  }
}
