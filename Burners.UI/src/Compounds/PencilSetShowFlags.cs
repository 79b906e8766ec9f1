/*
 * Bit flags choosing which pencil set parts a control shows, plus options for saving pencil sets.
 */
using System;

namespace Burners.UI.Compounds
{
    /// <summary>
    /// Powers of two combine with bitwise OR, so ShowPencilCaption | ShowValue is 20 and each part
    /// tests on its own.
    /// </summary>
    [Flags]
    public enum PencilSetShowFlags
    {
        ShowNone = 0,
        ShowRemovePencilSet = 1,
        ShowRemovePencil = 2,
        ShowPencilCaption = 4,
        ShowPreviewPanel = 8,
        ShowValue = 16
    }

    [Flags]
    public enum SavePencilSetsOptions
    {
        None = 0,
        UseShortName = 1,
        AllowAddAndRemove = 2
    }
}
