namespace Burners.UI.Model
{
    /// <summary>
    /// Marks the classes that load data from the web services on background workers.
    /// </summary>
    public interface ILoader
    {
    }
}
