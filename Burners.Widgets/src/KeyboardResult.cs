/*
 * Carries a dialog's closing result together with the entered text, which is parsed only on
 * request and reports failure instead of throwing.
 */
using System.Windows.Forms;


namespace Burners.Widgets
{
    public class KeyboardResult
    {
        private string _value;
        private DialogResult _dialogResult;

        public DialogResult DialogResult
        {
            get { return _dialogResult; }
        }
        public KeyboardResult(DialogResult dialogResult, string value)
        {
            _dialogResult = dialogResult;
            _value = value;
        }

        /// <summary>
        /// Returns false and sets result to 0 for null or text like "12.5".
        /// </summary>
        public bool TryGetIntValue(out int result)
        {
            return int.TryParse(_value, out result);
        }

        public bool TryGetDoubleValue(out double result)
        {
            return double.TryParse(_value, out result);
        }

        public string GetStringValue() { return _value; }
    }
}
