/*
 * Extension methods for Composite models that read values from the Properties dictionary by string
 * key. One returns the model's id; the other builds localized display text for a shortcut from its
 * Type, PencilSet and Source entries.
 */
namespace Burners.UI
{
    using System.Text;
    using Burners.Model;
    using Kernel.Message;

    using UIResources = Burners.UI.Properties.Resources;

    public static class CompositeModelExtensions
    {
        /// <summary>
        /// The cast requires the "Id" entry to hold a string or null; any other type throws.
        /// </summary>
        public static string GetModelId(this Composite model)
        {
            return (string)model.Properties["Id"];
        }

        public static string GetShortcutInfo(this Composite shortcutModel)
        {
            StringBuilder shortcut = new StringBuilder();

            var shortcutType = (ShortcutType)shortcutModel.Properties["Type"];
            switch (shortcutType)
            {
                // Produces two lines, each ending in a line break. The second line is indented one
                // space.
                case ShortcutType.PencilSet:
                // Both shortcut types share one layout. For example, pencilSet "A" and source "B"
                // give the PencilSet label followed by ": A", then a line starting " " with the
                // Source label and ": B".
                case ShortcutType.UserHeatChart:
                    string pencilSet = (string)shortcutModel.Properties["PencilSet"];
                    string source = (string)shortcutModel.Properties["Source"];

                    shortcut.AppendLine(UIResources.PencilSet + ": " + pencilSet);
                    shortcut.AppendLine(" " + UIResources.Source + ": " + source);
                    break;
                default:
                    // Unlike the pencil-set case, this adds no trailing line break.
                    shortcut.Append(UIResources.Unknown);
                    break;
            }
            return shortcut.ToString();
        }
    }
}
