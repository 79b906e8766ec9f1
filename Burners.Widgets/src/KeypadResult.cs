using System;
using System.Windows.Forms;

namespace Burners.Widgets
{
    /// <summary>
    /// Defines the result details when the Keypad form is called: the dialog outcome and the
    /// value captured, boxed as the type the Capture method asked for.
    /// </summary>
    public class KeypadResult
    {
        private object _value;
        private DialogResult _dialogResult;

        public KeypadResult(DialogResult dialogResult, double value)
        {
            _dialogResult = dialogResult;
            _value = value;
        }

        public KeypadResult(DialogResult dialogResult, int value)
        {
            _dialogResult = dialogResult;
            _value = value;
        }

        public KeypadResult(DialogResult dialogResult, long value)
        {
            _dialogResult = dialogResult;
            _value = value;
        }

        /// <summary>
        /// Gets the DialogResult
        /// </summary>
        public DialogResult DialogResult
        {
            get { return _dialogResult; }
        }

        /// <summary>
        /// The typed getters convert the captured value; Convert throws OverflowException when it
        /// does not fit the asked type.
        /// </summary>
        public double DoubleValue
        {
            get { return Convert.ToDouble(_value); }
        }

        public float SingleValue
        {
            get { return Convert.ToSingle(_value); }
        }

        public long LongValue
        {
            get { return Convert.ToInt64(_value); }
        }

        public int IntValue
        {
            get { return Convert.ToInt32(_value); }
        }

        public short ShortValue
        {
            get { return Convert.ToInt16(_value); }
        }

        public ushort UShortValue
        {
            get { return Convert.ToUInt16(_value); }
        }
    }
}
