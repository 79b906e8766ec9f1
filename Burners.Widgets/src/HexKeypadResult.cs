using System.Windows.Forms;
using System.Globalization;

namespace Burners.Widgets
{
    /// <summary>
    /// Defines the result details when the HexKeypad form is called.
    /// </summary>
    public struct HexKeypadResult
    {
        /// <summary>
        /// Holds 0 when the dialog was cancelled, so check DialogResult before using it.
        /// </summary>
        uint _value;

        DialogResult _dialogResult;
        /// <summary>
        /// Gets the DialogResult
        /// </summary>
        public DialogResult DialogResult
        {
            get { return _dialogResult; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="dialogResult"></param>
        /// <param name="value"></param>
        public HexKeypadResult(DialogResult dialogResult, uint value)
        {
            _dialogResult = dialogResult;
            _value = value;
        }

        /// <summary>
        /// Gets the captured value
        /// </summary>
        public uint Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Gets the captured value as decimal string
        /// </summary>
        public string StringValue
        {
            // Decimal text in the current culture, so 255 gives "255".
            get { return _value.ToString(CultureInfo.CurrentCulture); }
        }

        /// <summary>
        /// Gets the captured value as hex string
        /// </summary>
        public string HexStringValue
        {
            // Uppercase hex with no prefix or leading zeros, so 255 gives "FF".
            get { return _value.ToString("X", CultureInfo.InvariantCulture); }
        }
    }
}
