/*
 * Maps a ConfirmationType to button captions from the resources and to the DialogResult each
 * button returns. Both arrays are then handed to MessagePopup.Open together with the text and
 * caption. The arrays are index-aligned: the button at position i returns results[i]. The Ok type
 * gets an information icon, and every other type gets a question icon.
 */
using System.Windows.Forms;
using Burners.Widgets.Properties;

namespace Burners.Widgets
{
    /// <summary>
    /// Asks for a confirmation with the pair of answers that the ConfirmationType names. The
    /// positive answer returns DialogResult.Yes (OK for OkCancelAnswer), the other one No
    /// (Cancel). Ok offers a single OK button to acknowledge.
    /// </summary>
    public static class ConfirmDialog
    {
        public static DialogResult Ask(ConfirmationType type, string text)
        {
            // The short overload passes an empty caption.
            return Ask(type, text, string.Empty);
        }

        public static DialogResult Ask(ConfirmationType type, string text, string caption)
        {
            string[] buttons;
            DialogResult[] results;
            switch (type)
            {
                case ConfirmationType.BooleanAnswer:
                    buttons = new string[] { Resources.True, Resources.False };
                    results = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                    break;
                case ConfirmationType.OkCancelAnswer:
                    buttons = new string[] { Resources.OK, Resources.Cancel };
                    results = new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                    break;
                case ConfirmationType.ConfirmationAnswer:
                    buttons = new string[] { Resources.OK, Resources.Cancel };
                    // ConfirmationAnswer shows the same OK and Cancel buttons as OkCancelAnswer
                    // but returns Yes and No, so its callers test for Yes.
                    results = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                    break;
                case ConfirmationType.Ok:
                    buttons = new string[] { Resources.OK };
                    // The single OK button still returns Yes, matching the positive answer of the
                    // other types.
                    results = new DialogResult[] { DialogResult.Yes };
                    break;
                // Any other type value gets Yes and No buttons, which return Yes and No.
                default:
                    buttons = new string[] { Resources.Yes, Resources.No };
                    results = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                    break;
            }
            return MessagePopup.Open(caption, text,
                type == ConfirmationType.Ok ? MessagePopupIcon.Information : MessagePopupIcon.Question,
                null, buttons, results);
        }
    }
}
