using LogProcessor.GUI.Configuration;

namespace LogProcessor.Tools
{
    /// <summary>
    /// The setup for append columns only: LogProcessorSetup around a PartialConfigurationPanel.
    /// </summary>
    public class PartialLogProcessorSetup : LogProcessorSetup
    {
        public PartialLogProcessorSetup()
            : base(new PartialConfigurationPanel())
        {
            Text = "Partial Log Processor Setup";
        }
    }
}
