namespace Burners.UI.Compounds
{
    /// <summary>
    /// The buttons of one logical variable (an id of the vars manager), one per source path: the
    /// same group of buttons as PhisicalVariablesGroup, titled by the id.
    /// </summary>
    public class LogicalVariablesGroup : PhisicalVariablesGroup
    {
        public LogicalVariablesGroup(System.Resources.ResourceManager resources, string group)
            : base(resources, group)
        {
        }
    }
}
