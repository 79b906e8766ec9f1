/*
 * Carries a variable selector's outcome back to its caller: the dialog result, the chosen paths
 * and an optional tag. All three fields can be reassigned after construction.
 */
using System.Windows.Forms;

namespace Burners.UI.Dialogs
{
    /// <summary>
    /// Kućica za vaćanje rezultata
    /// </summary>
    public sealed class VariableSelectorResult
    {
        #region private
        private DialogResult _res;
        private string[] _paths;
        private object _tag;
        #endregion


        #region .ctor
        /// <summary>
        /// The params form lets callers list paths directly; the tag is set to null.
        /// </summary>
        public VariableSelectorResult(DialogResult res, params string[] paths)
            : this(res, paths, null)
        {
        }

        public VariableSelectorResult(DialogResult res, string[] paths, object tag)
        {
            _res = res;
            _paths = paths;
            _tag = tag;
        }
        #endregion

        #region public
        public DialogResult DialogResult
        {
            get { return _res; }
            set { _res = value; }
        }

        public string[] Paths
        {
            get { return _paths; }
            set { _paths = value; }
        }

        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        #endregion
    }
}
