/*
 * Adds input to display controls: UI-change and preview events, manual-input and change flags;
 * EnumDialogResult pairs a dialog result with a value.
 */
using System;

namespace Burners.Widgets.Data
{
    public interface IDataInput : IDataDisplay
    {
        event EventHandler ValueChangedUI;

        bool ManualInputUI { get; set;}
        event PreviewInputValueUIEventHandler PreviewInputValueUI;

        bool HasChange { get; set; }
    }
}

namespace Burners.Widgets
{
    public struct EnumDialogResult
    {
        public System.Windows.Forms.DialogResult DialogResult;
        public object Value;
    }
}
