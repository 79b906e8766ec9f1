/*
 * Returns the InputFiles list of per-file info in an RphInputReader's metadata, creating an empty
 * one when the key is absent so callers can clear and fill it.
 */
namespace LogProcessor.Rph
{
    using System.Collections.Generic;

    public static class RphInputReaderExtensions
    {
        public static List<Dictionary<string, object>> GetInputFilesProperty(this RphInputReader inputReader)
        {
            if (!inputReader.Metadata.Properties.ContainsKey("InputFiles"))
            {
                inputReader.Metadata.Properties.Add("InputFiles", new List<Dictionary<string, object>>());
            }

            return (List<Dictionary<string, object>>)inputReader.Metadata.Properties["InputFiles"];
        }
    }
}
