/*
 * Contract for a group of variable paths that can be added, removed, cleared, filtered by text and
 * redrawn, raising VariableSelected with a path and title.
 */
namespace Burners.UI.Dialogs
{
    /// <summary>
    /// The path arrives as separate string segments and the handler answers with a boolean.
    /// </summary>
    public delegate bool VariableSelectedValidateHandler(string[] path);

    public delegate void VariableSelectionHandler(object sender, string path, string title);

    public enum VariableGroupBy
    {
        Phisical = 0,
        Logical = 1
    }

    public interface IVariableGroup
    {
        event VariableSelectionHandler VariableSelected;

        string Group { get; }

        void AddVariables(params string[] paths);
        void RemoveVariable(string path);
        void ClearVariables();
        void UpdateView();
        void SetFilterText(string text);
    }
}
