/*
 * Runs a command-line log processing job. Main reads named options through Arguments and counts
 * how many argument tokens they use. It treats every token after that count as an input path,
 * directory or file pattern. It then picks a reader from the source type or the input file
 * extensions, and a writer from the target type or the reader's default. Finally it runs one mode
 * on the ILogProcessor: verification, reprocessing, or processing (batch or not), driven by either
 * an XML configuration or a SQL script, and prints the summary. Options must come before paths,
 * and every finished path ends in Exit, which ends the process.
 */
namespace LogProcessor
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using LogProcessor.Core;
    using LogProcessor.Core.Configuration;
    using LogProcessor.Core.Db;
    using LogProcessor.Core.IO;

    /// <summary>
    /// LogProcessor Program class
    /// </summary>
    internal class Program
    {
        /// <summary>
        /// Main method to run the LogProcessor Program
        /// </summary>
        /// <param name="args">Parameters for running the program</param>
        private static void Main(string[] args)
        {
            // Printing documentation if no args or no files 
            // have been specified at least.
            if (args == null || args.Length <= 1)
            {
                // Zero or one argument cannot hold both an option and a path, so only the usage
                // text is shown.
                PrintUsage();
                Exit();
                return;
            }

            //// Create the console event logger to receive errors messages in a formatted way
            IEventLogger logger = new ConsoleEventLogger();
            // Each option is read by name below, and a missing name yields null. Because Arguments
            // stores flags such as "--verify" with the value "true", a present flag always reads
            // as a non-empty string.
            Arguments arguments = new Arguments(args);

            //// Used to specify how many files are being sent in paramater
            int argCount = 0;

            // argCount is shared by all the option blocks and fixes where the path list starts in
            // args. It only works if options appear before paths, each written as a separate
            // token.
            bool verify = false;
            string verifyArg = arguments["verify"];

            //// Resolve 'verify' flag
            //// If the application should verify if the file exists or not
            try
            {
                if (!string.IsNullOrEmpty(verifyArg))
                {
                    verify = true;
                    // "--verify" is a flag without a value, so it takes up one token, unlike the
                    // options below, which take two (name and value).
                    argCount++;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not resolve verify argument", ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            bool reprocess = false;
            string reprocessArg = arguments["reprocess"];

            //// Resolve 'reprocess' flag
            try
            {
                if (!string.IsNullOrEmpty(reprocessArg))
                {
                    reprocess = true;
                    argCount++;

                    if (verify)
                    {
                        // reprocess stays true here. It is ignored later only because the verify
                        // branch is checked before the reprocess branch.
                        logger.Warnning("The tool has been launched in verification mode; reprocess will be ignored.");
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not resolve reprocess argument", ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            string configArg = arguments["config"];

            //// Resolve 'config' argument
            //// The path to the configuration file that contains the application settings
            try
            {
                if (!string.IsNullOrEmpty(configArg))
                {
                    // Counts both the "-config" token and its path token.
                    argCount += 2;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not resolve config path", ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            string scriptArg = arguments["script"];

            //// Resolve 'script' argument
            //// The path to the script file that contains the sql script to execute
            try
            {
                if (!string.IsNullOrEmpty(scriptArg))
                {
                    // Outside verification, a configuration takes priority over a script. In
                    // verification with a configuration, the script path is passed on to
                    // VerifyConfig.
                    if (!verify && !string.IsNullOrEmpty(configArg))
                    {
                        logger.Warnning("A configuration file has been specified, the script file will be ignored for processing.");
                    }

                    argCount += 2;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not resolve script path", ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            string outputArg = arguments["out"];

            //// Resolve 'out' argument
            //// The path where to save the processed log files
            try
            {
                if (!string.IsNullOrEmpty(outputArg))
                {
                    // The tokens are counted even in verify mode, so a given output path is still
                    // skipped when paths are collected.
                    argCount += 2;

                    if (verify)
                    {
                        logger.Warnning("Verification dose not need output.");
                    }
                    else if (!Directory.Exists(outputArg))
                    {
                        // The output folder is created only when actually processing, and before
                        // any processing starts.
                        Directory.CreateDirectory(outputArg);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not resolve out directory", ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            string dbArg = arguments["sqlite"];

            //// Resolve database file
            //// The path where should be loaded the sql lite data base file
            try
            {
                // Adds the two tokens first and removes them again when no database path was
                // given, so the net count is 2 only for a real "-sqlite" option.
                argCount += 2;

                if (string.IsNullOrEmpty(dbArg))
                {
                    // ":memory:" is SQLite's name for an in-memory database, so without "-sqlite"
                    // nothing is written to disk.
                    dbArg = ":memory:";
                    argCount -= 2;
                }
                else
                {
                    // For a bare file name such as "db.sqlite" the folder is empty and nothing is
                    // created. For "out\db.sqlite" the folder "out" is created if missing.
                    var dbFolder = Path.GetDirectoryName(dbArg);

                    if (!string.IsNullOrEmpty(dbFolder) && !Directory.Exists(dbFolder))
                    {
                        Directory.CreateDirectory(dbFolder);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not resolve output sqlite", ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            string sourceArg = arguments["source"];

            //// Resolve 'source' argument
            //// The type of the provided log sources
            try
            {
                if (!string.IsNullOrEmpty(sourceArg))
                {
                    argCount += 2;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not resolve log source type", ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            string targetArg = arguments["target"];

            //// Resolve 'target' argument
            //// The type of the log output targets
            try
            {
                if (!string.IsNullOrEmpty(targetArg))
                {
                    argCount += 2;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not resolve log target type", ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            bool batchMode = false;
            string options = arguments["options"];

            //// Resolve 'options' argument
            //// Now only 'B' for batch is supported
            try
            {
                if (!string.IsNullOrEmpty(options))
                {
                    // Batch mode turns on when the value contains a lowercase "b" anywhere. For
                    // example, "-options b" enables it.
                    batchMode = options.Contains("b");

                    if (!string.IsNullOrEmpty(options))
                    {
                        argCount += 2;
                    }
                }
            }
            catch (Exception ex)
            {
                logger.Error("Could not resolve options", ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            string[] files = null;
            string currentPath = string.Empty;

            //// Resolve input files
            try
            {
                //// Create a list in case it should read from directories as well
                List<string> fileList = new List<string>();

                //// Iterate from the "file count" up to the end of the arguments list (so it just takes the path arguments)
                for (int i = argCount; i < args.Length; i++)
                {
                    // Paths are read from index argCount onward. For "-config c.xml --verify
                    // -source rph logs" argCount is 2+1+2 = 5, so args[5] = "logs" is the first
                    // path.
                    currentPath = args[i];

                    //// The function accepts only paths and not patterns, so it threats each input parameter
                    //// to identify if it is a directory or a file.
                    if (Directory.Exists(currentPath))
                    {
                        //// In case it is a directory, it just adds all the files that exists on that directory.
                        fileList.AddRange(Directory.GetFiles(currentPath));
                    }
                    else if (File.Exists(currentPath))
                    {
                        //// If is a file, just add this single file to the list.
                        fileList.Add(currentPath);
                    }
                    else
                    {
                        // A token that is neither a directory nor a file is treated as a pattern.
                        // It is split on backslashes only, and its last segment becomes the search
                        // pattern.
                        string[] aux = currentPath.Split(@"\".ToCharArray());
                        // The folder is the text before the last segment; an empty folder means
                        // the current folder.
                        string folder = currentPath.Substring(0, currentPath.Length - aux[aux.Length - 1].Length);
                        // For "logs\*.rph" the folder is "logs\" and the pattern "*.rph". For
                        // "*.rph" the folder is empty, so the current directory is searched. If
                        // the folder is missing, GetFiles throws and the error below names this
                        // path.
                        string targetPath = Path.GetFullPath(folder.Length == 0 ? "." : folder);

                        // The last segment is passed as the search pattern.
                        fileList.AddRange(Directory.GetFiles(targetPath, aux[aux.Length - 1]));
                    }
                }

                // Duplicates are kept. A directory and a file inside it both add that file.
                files = fileList.ToArray();
            }
            catch (Exception ex)
            {
                logger.Error(string.Format("Could not determine the input files. Path: {0}", currentPath), ex.Message + " " + ex.StackTrace);
                Exit();
                return;
            }

            ILogInputReader reader = null;
            ILogOutputWriter writer = null;
            bool transformLog = true;

            //// Create reader
            try
            {
                // Without "-source", the first input file whose extension maps to a reader decides
                // the reader type. Files without an extension are skipped.
                if (string.IsNullOrEmpty(sourceArg))
                {
                    if (files.Length <= 0)
                    {
                        // This throws into the catch below, which only logs. The null reader then
                        // stops the program.
                        throw new SystemException("Input log paths must be provided");
                    }

                    foreach (string argument in files)
                    {
                        string ext = Path.GetExtension(argument);

                        if (!string.IsNullOrEmpty(ext))
                        {
                            reader = Processor.GetReaderByExtension(ext, null);
                        }

                        if (reader != null)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    reader = Processor.GetReader(sourceArg, null);
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged without exiting, so the null check after this block is
                // what actually ends the run.
                logger.Error(string.Format(
                    CultureInfo.InvariantCulture,
                    "Source {0} could not be resolved, or given source files are not valid.",
                    sourceArg), ex.Message + " " + ex.StackTrace);
            }

            // Nothing can be read without a reader, so the run ends here.
            if (reader == null)
            {
                Exit();
                return;
            }

            //// Create writer
            try
            {
                if (!string.IsNullOrEmpty(targetArg))
                {
                    writer = Processor.GetWriter(targetArg, null);
                }
                else
                {
                    // Without "-target", the reader's default target is used. If that default is
                    // empty, writer stays null and processing goes on without a writer.
                    targetArg = reader.Metadata.DefaultTarget;

                    if (!string.IsNullOrEmpty(targetArg))
                    {
                        writer = Processor.GetWriter(targetArg, null);
                    }
                }

                // The log is transformed only when the target type is not one of the reader's own
                // extensions. For example, rph to rph gives transformLog = false.
                transformLog = !reader.Metadata.SupportedExts.Contains(targetArg);
            }
            catch (Exception ex)
            {
                // A writer failure is only logged. Processing continues with whatever writer and
                // transformLog values were set before the error.
                logger.Error(string.Format(
                    CultureInfo.InvariantCulture,
                    "Trget {0} could not be resolved, or given source files are not valid.",
                    targetArg), ex.Message + " " + ex.StackTrace);
            }

            try
            {
                // && binds tighter than ||, so usage is shown when neither a config nor a script
                // was given, or when no input files were found.
                if (string.IsNullOrEmpty(configArg) && string.IsNullOrEmpty(scriptArg) || (files == null || files.Length == 0))
                {
                    PrintUsage();
                    Exit();
                    return;
                }

                // The processor is disposed when the chosen mode and the summary output are done,
                // including when they throw.
                using (ILogProcessor logProcessor = Processor.CreateLogProcessor(reader, writer, transformLog))
                {
                    if (!string.IsNullOrEmpty(configArg))
                    {
                        // Verification takes priority over reprocessing, and reprocessing takes
                        // priority over normal processing. Each run performs exactly one of them.
                        if (verify)
                        {
                            //// Verify configuration
                            if (logProcessor.VerifyConfig(configArg, scriptArg, dbArg, files))
                            {
                                // Only the verification result is logged here. The details come
                                // from the processor.
                                EventLogManager.Logger.Info("OK");
                            }
                            else
                            {
                                EventLogManager.Logger.Info("FAIL");
                            }
                        }
                        else if (reprocess)
                        {
                            //// Reprocess logs with given configuration
                            if (!logProcessor.RewriteConfiguration(configArg, dbArg, outputArg, files))
                            {
                                // A reprocess that returns false is reported without raising an
                                // error. The summary is still printed afterwards.
                                EventLogManager.Logger.Info("Re-process was not successful.");
                            }
                        }
                        else
                        {
                            LogProcessorConfiguration config = null;

                            try
                            {
                                // The whole configuration file is read into memory and parsed as
                                // XML before any log is touched.
                                config = LogProcessorConfiguration.LoadXML(File.ReadAllText(configArg));
                            }
                            catch (Exception ex)
                            {
                                // Both the exception and its inner exception are logged, because a
                                // load wrapper may carry the real parse error inside.
                                EventLogManager.Exception(EventLogManager.Logger, "Loading configuration file", ex);

                                if (ex.InnerException != null)
                                {
                                    EventLogManager.Exception(EventLogManager.Logger, "Loading configuration file", ex.InnerException);
                                }

                                // Returning here skips the summary, but the finally block below
                                // still calls Exit.
                                return;
                            }

                            if (configArg != null)
                            {
                                // Batch and non-batch runs take the same arguments. Only the
                                // processor method differs.
                                if (batchMode)
                                {
                                    logProcessor.ProcessBatchFromConfiguration(config, outputArg, dbArg, verify, files);
                                }
                                else
                                {
                                    logProcessor.ProcessFromConfiguration(config, outputArg, dbArg, verify, files);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch runs only with a script, since the usage check above stops
                        // runs that have neither a config nor a script.
                        string scriptContent = File.ReadAllText(scriptArg);

                        if (verify)
                        {
                            //// Verify SQL
                            if (logProcessor.VerifyScript(scriptContent, dbArg, files))
                            {
                                EventLogManager.Logger.Info("OK");
                            }
                            else
                            {
                                EventLogManager.Logger.Info("FAIL");
                            }
                        }
                        else if (reprocess)
                        {
                            //// Reprocess logs with given script
                            if (!logProcessor.RewriteScript(scriptContent, dbArg, outputArg, files))
                            {
                                EventLogManager.Logger.Info("Re-process was not successful.");
                            }
                        }
                        else if (batchMode)
                        {
                            // The views definition is built from the script text, not from the
                            // path, because the file was already read.
                            logProcessor.ProcessBatch(
                                SchemaViewsDefinition.CreateFromScript(scriptContent),
                                outputArg,
                                dbArg,
                                files);
                        }
                        else
                        {
                            logProcessor.Process(
                                SchemaViewsDefinition.CreateFromScript(scriptContent),
                                outputArg,
                                dbArg,
                                files);
                        }
                    }

                    // Printed after every mode that completes without throwing, including
                    // verification and reprocessing.
                    Console.WriteLine(logProcessor.GetSummary());
                }
            }
            catch (Exception ex)
            {
                // Any failure from the processor, or from reading the script file, ends up here
                // and is printed to the console logger.
                logger.Error("Log processor threw an exception", ex.Message + " " + ex.StackTrace);
            }
            finally
            {
                // Runs on every path out of the try, including the early return after a failed
                // configuration load, so the process always ends through Exit.
                Exit();
            }
        }

        /// <summary>
        /// Print parameters specification
        /// </summary>
        private static void PrintUsage()
        {
            // The examples put options before the path or pattern because Main takes paths only
            // after the counted option tokens.
            Console.WriteLine("LogProcessor tool. Copyright (c) 2014 SYNOLIO. All rights reserved.");
            Console.WriteLine("");
            Console.WriteLine("Parameters: ");
            Console.WriteLine("  Path, the path of a single input file or folder");
            Console.WriteLine(@"           e.g. C:\SA\Logs\1000.rph, C:\SA\Log");
            Console.WriteLine("  Pattern, a regular expression for the files to process");
            Console.WriteLine(@"           e.g. C:\SA\*.rph");
            Console.WriteLine("  -source Source Type, the input source logs type");
            Console.WriteLine("  -target Target Type, the output target logs type");
            Console.WriteLine("  -config ConfigFile, xml file with expressions and average operations");
            Console.WriteLine("  -out OutputFolder, generates RPD files in the OutputFolder folder,");
            Console.WriteLine("           one file per day with names YYYYMMDD.rpd");
            Console.WriteLine("  -sqlite DBFile, generates a SQLITE database in DBFile");
            Console.WriteLine("  -script ScriptPath, SQL script with user-defined views. ");
            Console.WriteLine("           If provided in \"Verification with configuration file\", ");
            Console.WriteLine("           this will be the path for the output SQL script.");
            Console.WriteLine("  -options ");
            Console.WriteLine("     b. process the given list of files as a batch, usefull processing rph to rph.");
            Console.WriteLine("  --verify Do not process input file, just verify a well formed ");
            Console.WriteLine("           configuration file or SQL script file.");
            Console.WriteLine("  --reprocess Takes a filled database to re-generate output files.");
            Console.WriteLine("");
            Console.WriteLine("Verification of the configuration file using rph log files as source: ");
            Console.WriteLine("  LogProcessor -config ConfigFile --verify -source rph [-script ScriptPath]");
            Console.WriteLine("    [-sqlite DatabaseFile] Path | Pattern ");
            Console.WriteLine(string.Empty);
            Console.WriteLine("Verification of the script file using px3 log files as source: ");
            Console.WriteLine("  LogProcessor -script ScriptPath --verify -source px3");
            Console.WriteLine("    [-sqlite DatabaseFile] Path | Pattern ");
            Console.WriteLine(string.Empty);
            Console.WriteLine("Process with a configuration file using rph log files as source: ");
            Console.WriteLine("  LogProcessor -config ConfigFile -out OutputFolder -source rph ");
            Console.WriteLine("    -target rpd [-sqlite DatabaseFile] Path | Pattern ");
            Console.WriteLine(string.Empty);
            Console.WriteLine("Process with a script file using px3 log files as source and no target:");
            Console.WriteLine("  LogProcessor -script ScriptPath -out OutputFolder -source px3");
            Console.WriteLine("    -sqlite DatabaseFile Path | Pattern ");
            Console.WriteLine(string.Empty);
            Console.WriteLine("Re-Process with a config file using rph log files as source: ");
            Console.WriteLine("  LogProcessor -config ConfigFile -out OutputFolder -source rph --reprocess");
            Console.WriteLine("    -sqlite DatabaseFile -target rpd Path | Pattern ");
            Console.WriteLine(string.Empty);
            Console.WriteLine("Re-Process with a script file using px3 log files as source and no target:");
            Console.WriteLine("  LogProcessor -script ScriptPath -out OutputFolder -source px3 --reprocess");
            Console.WriteLine("    -sqlite DatabaseFile Path | Pattern ");
        }

        /// <summary>
        /// Exit of the program and print a message
        /// </summary>
        private static void Exit()
        {
            // Printed on every exit path, whether the run succeeded, failed or only showed usage.
            Console.WriteLine("Press finished.");
            // Ends the process at once with code 0 on every path, errors included, so a caller can
            // only tell the outcome from the console output.
            Environment.Exit(0);
        }
    }
}
