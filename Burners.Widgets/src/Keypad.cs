using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using Burners.Widgets.Properties;

namespace Burners.Widgets
{
    /// <summary>
    /// Keypad Form
    /// Use to prompt the user for a numeric value
    /// </summary>
    public partial class Keypad : Form
    {
        #region Fields

        /// <summary>
        /// Holds the last accepted value. Cancel shows it again and Value returns it.
        /// </summary>
        private double _value = 0;
        private double _maxValue = double.MaxValue;
        private double _minValue = double.MinValue;
        private KeypadValueType _valueType = KeypadValueType.Double;
        private KeypadMode _mode;
        // first key pressed
        private bool _first = true;
        // allow negative values
        private bool _negative = false;

        #endregion

        #region Properties

        /// <summary>
        /// The value of the returned textbox
        /// </summary>
        public double Value
        {
            get
            {
                return _value;
            }
        }

        /// <summary>
        /// Highest numeric value to accept
        /// </summary>
        public double MaxValue
        {
            get
            {
                return _maxValue;
            }
            set
            {
                _maxValue = value;
                // The limit labels use the current culture, while entered text is parsed with the
                // invariant culture in every shown call.
                lblMaxValue.Text = "Max: " + value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Lowest numeric value to accept
        /// </summary>
        public double MinValue
        {
            get
            {
                return _minValue;
            }
            set
            {
                _minValue = value;
                lblMinValue.Text = "Min: " + value.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Type of numeric value to accept
        /// </summary>
        public KeypadValueType ValueType
        {
            get
            {
                return _valueType;
            }
            set
            {
                _valueType = value;
                // The dot key is enabled only for Double. KeyPressed checks the same rule for
                // keyboard input.
                btnKeyDot.Enabled = value == KeypadValueType.Double;
            }
        }

        /// <summary>
        /// Mode
        /// </summary>
        public KeypadMode Mode
        {
            get
            {
                return _mode;
            }
            set
            {
                _mode = value;
            }
        }

        /// <summary>
        /// Allow negative values
        /// </summary>
        public bool Negative
        {
            get
            {
                return _negative;
            }
            set
            {
                _negative = value;
                btnKeySign.Enabled = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public Keypad()
        {
            InitializeComponent();
            // The display starts at "0". The Capture methods overwrite it with the initial value.
            lblValue.Text = "0";
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="title">Dialog title</param>
        public Keypad(string title)
            : this()
        {
            this.Text = title;
        }

        #endregion

        #region Methods

        // Process key pressed ///////////////////////////////
        private void KeyPressed(string strValue)
        {
            // These codes must match the Tag strings on the designer buttons and the strings
            // Keypad_KeyDown passes. Changing one side alone makes the key do nothing.
            const string KEY_0 = "0";
            const string KEY_1 = "1";
            const string KEY_2 = "2";
            const string KEY_3 = "3";
            const string KEY_4 = "4";
            const string KEY_5 = "5";
            const string KEY_6 = "6";
            const string KEY_7 = "7";
            const string KEY_8 = "8";
            const string KEY_9 = "9";
            const string KEY_DOT = "10";
            const string KEY_ENTER = "11";
            const string KEY_BACKSPACE = "12";
            const string KEY_CANCEL = "13";
            const string KEY_SIGN = "15";

            switch (strValue)
            {
                case KEY_0:
                case KEY_1:
                case KEY_2:
                case KEY_3:
                case KEY_4:
                case KEY_5:
                case KEY_6:
                case KEY_7:
                case KEY_8:
                case KEY_9:
                    // A lone "0" is replaced rather than extended, so typing 0 then 7 gives "7".
                    // "-0" keeps its sign and becomes "-7".
                    if (_first || lblValue.Text == "0")
                    {
                        lblValue.Text = strValue;
                    }
                    else if (lblValue.Text == "-0")
                    {
                        lblValue.Text = "-" + strValue;
                    }
                    else
                    {
                        lblValue.Text += strValue;
                    }
                    break;

                case KEY_DOT:
                    // The keyboard path reaches this even when btnKeyDot is disabled, so this
                    // check is what keeps a point out of integer, long and password entry.
                    if (_mode == KeypadMode.Numeric && _valueType == KeypadValueType.Double)
                    {
                        // Starting with "0." keeps a digit before the point, and the Contains
                        // check allows only one point.
                        if (lblValue.Text == "0" || _first)
                        {
                            lblValue.Text = "0.";
                        }
                        else if (!lblValue.Text.Contains("."))
                        {
                            lblValue.Text += ".";
                        }
                    }
                    break;

                case KEY_ENTER:
                    if (ValidateInputValue(lblValue.Text))
                    {
                        // _value changes only here, after validation, so Value keeps the initial
                        // value until a valid Enter.
                        _value = double.Parse(lblValue.Text, CultureInfo.InvariantCulture);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    break;

                case KEY_BACKSPACE:
                    // Removing the last character of "-5" leaves "-", which fails parsing in
                    // ValidateInputValue, so Enter is refused until a digit is typed.
                    if (lblValue.Text.Length > 1)
                    {
                        lblValue.Text = lblValue.Text.Remove(lblValue.Text.Length - 1);
                    }
                    else
                    {
                        // A single remaining character becomes "0" instead of an empty display.
                        lblValue.Text = "0";
                    }
                    break;

                case KEY_CANCEL:
                    // Cancel puts back the last accepted value, which is the initial value unless
                    // Enter already succeeded, before closing.
                    lblValue.Text = _value.ToString(CultureInfo.InvariantCulture);
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;

                case KEY_SIGN:
                    // Same for the sign: the keyboard Subtract key bypasses the disabled
                    // btnKeySign.
                    if (_negative)
                    {
                        // On the first key the initial value is replaced by "-0". Later presses
                        // toggle a leading minus, e.g. "12" -> "-12" -> "12".
                        if (_first)
                            lblValue.Text = "-0";
                        else
                        {
                            if (lblValue.Text.Contains("-"))
                                lblValue.Text = lblValue.Text.Replace("-", "");
                            else
                                lblValue.Text = "-" + lblValue.Text;
                        }
                    }

                    break;
            }

            // Cleared after every key, including sign, dot and backspace, so only the very first
            // key replaces the shown initial value. For example, with 12 shown, pressing 5 gives
            // "5" and a second 5 gives "55".
            _first = false;
        }

        // Validate input value /////////////////////
        private bool ValidateInputValue(string strValue)
        {
            try
            {
                // Empty text, or a point when the type is not Double, is rejected without setting
                // a message.
                if (string.IsNullOrEmpty(strValue) || (ValueType != KeypadValueType.Double && strValue.Contains(".")))
                {
                    return false;
                }

                // Text that does not parse throws here and ends in the catch returning false,
                // before any bound is checked.
                double.Parse(strValue, CultureInfo.InvariantCulture);

                // Bounds are inclusive: a value equal to MaxValue or MinValue is accepted.
                if (double.Parse(strValue, CultureInfo.InvariantCulture) > _maxValue)
                {
                    lblMessage.Text = string.Format(CultureInfo.InvariantCulture, Resources.NoGreaterThan, _maxValue);
                    lblMessage.ForeColor = Color.Firebrick;
                    return false;
                }
                
                if (double.Parse(strValue, CultureInfo.InvariantCulture) < _minValue)
                {
                    lblMessage.Text = string.Format(CultureInfo.InvariantCulture, Resources.NoLessThan, _minValue);
                    lblMessage.ForeColor = Color.Firebrick;
                    return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        // Handle key pressed //////////////////////
        private void btnKeypadClickHandler(object sender, EventArgs args)
        {
            // Tag must be one of the string codes KeyPressed knows. A button with no Tag throws
            // here.
            string value = ((CustomButton)sender).Tag.ToString();
            KeyPressed(value);
        }

        // Assign pressed key Key keyboard
        private void Keypad_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 13 is Enter. Its key press is suppressed, and the switch has no Enter case,
            // so acceptance goes through the form's AcceptButton, btnEnter.
            if (e.KeyValue == 13)
                e.SuppressKeyPress = true;

            switch (e.KeyCode)
            {
                case Keys.D0:
                case Keys.NumPad0:
                    KeyPressed("0");
                    break;

                case Keys.D1:
                case Keys.NumPad1:
                    KeyPressed("1");
                    break;

                case Keys.D2:
                case Keys.NumPad2:
                    KeyPressed("2");
                    break;

                case Keys.D3:
                case Keys.NumPad3:
                    KeyPressed("3");
                    break;

                case Keys.D4:
                case Keys.NumPad4:
                    KeyPressed("4");
                    break;

                case Keys.D5:
                case Keys.NumPad5:
                    KeyPressed("5");
                    break;

                case Keys.D6:
                case Keys.NumPad6:
                    KeyPressed("6");
                    break;

                case Keys.D7:
                case Keys.NumPad7:
                    KeyPressed("7");
                    break;

                case Keys.D8:
                case Keys.NumPad8:
                    KeyPressed("8");
                    break;

                case Keys.D9:
                case Keys.NumPad9:
                    KeyPressed("9");
                    break;

                // Both the main and the numeric keypad period send the dot code.
                case Keys.OemPeriod:
                case Keys.Decimal:
                    KeyPressed("10");
                    break;

                case Keys.Back:
                case Keys.Delete:
                case Keys.Clear:
                    KeyPressed("12");
                    break;

                // Escape is not listed here; it reaches btnCancel through the form's CancelButton.
                case Keys.Cancel:
                    KeyPressed("13");
                    break;

                // Only the numeric keypad minus toggles the sign; the main keyboard minus key is
                // not mapped.
                case Keys.Subtract:
                    KeyPressed("15");
                    break;
            }
        }

        // Adjust size of font to number of characters
        private void lblValue_TextChanged(object sender, EventArgs e)
        {
            // Values longer than 17 characters drop to 18 pt so they still fit the label. 20.25 pt
            // matches the designer font.
            if (lblValue.Text.Length > 17)
            {
                lblValue.Font = new Font("Tahoma", 18, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
            else
            {
                lblValue.Font = new Font("Tahoma", 20.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
        }

        // Copy value to clipboard
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is copied when the display is empty.
            if (!string.IsNullOrEmpty(lblValue.Text))
            {
                Clipboard.SetText(lblValue.Text);
            }
        }

        // Paste value from clipboard
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                string text = Clipboard.GetText();
                // Pasted text goes through the same type and range checks as Enter, so an
                // out-of-range paste shows the warning and is discarded. _first is left unchanged,
                // so if nothing was typed yet, the next digit replaces the pasted text.
                if (ValidateInputValue(text))
                {
                    lblValue.Text = text;
                }
                else
                {
                    System.Media.SystemSounds.Exclamation.Play();
                }
            }
            else
            {
                System.Media.SystemSounds.Exclamation.Play();
            }
        }

        #endregion

        /// <summary>
        /// Returns a double value
        /// </summary>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureDouble()
        {
            return CaptureDouble(double.MinValue, double.MaxValue);
        }

        /// <summary>
        /// Returns a double value
        /// </summary>
        /// <param name="title">Dialog title</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureDouble(string title)
        {
            return CaptureDouble(double.MinValue, double.MaxValue, title);
        }

        /// <summary>
        /// Returns a double value
        /// </summary>
        /// <param name="title">Dialog title</param>
        /// <param name="negative">Accept only non-negative values</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureDouble(string title, bool negative)
        {
            // Here negative = true means non-negative only. Min becomes 0, which also disables the
            // sign key.
            return CaptureDouble(negative ? 0 : double.MinValue, double.MaxValue, title);
        }

        /// <summary>
        /// Returns a double value
        /// </summary>
        /// <param name="negative">Accept only non-negative values</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureDouble(bool negative)
        {
            return CaptureDouble(negative ? 0 : double.MinValue, double.MaxValue);
        }

        /// <summary>
        /// Returns a double value
        /// </summary>
        /// <param name="min">Minimun value to accept</param>
        /// <param name="max">Maximun value to accept</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureDouble(double min, double max)
        {
            return CaptureDouble(min, max, null);
        }

        /// <summary>
        /// Returns a double value
        /// </summary>
        /// <param name="min">Minimun value to accept</param>
        /// <param name="max">Maximun value to accept</param>
        /// <param name="title">Dialog title</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureDouble(double min, double max, string title)
        {
            return CaptureDouble(min, max, 0, title);
        }

        /// <summary>
        /// Returns a double value
        /// </summary>
        /// <param name="min">Minimun value to accept</param>
        /// <param name="max">Maximun value to accept</param>
        /// <param name="title">Dialog title</param>
        /// <param name="initialValue">Initial value to display</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureDouble(double min, double max, double initialValue, string title)
        {
            Keypad pad = new Keypad();
            if (!string.IsNullOrEmpty(title))
            {
                pad.Text = title;
            }
            // The sign key is enabled only when the range reaches below zero.
            pad.Negative = min < 0;
            pad.MinValue = min;
            pad.MaxValue = max;
            pad.Mode = KeypadMode.Numeric;
            pad.ValueType = KeypadValueType.Double;
            // Seeding _value makes Cancel return the initial value. The display uses the invariant
            // culture so Enter parses it back the same way.
            pad._value = initialValue;
            pad.lblValue.Text = initialValue.ToString(CultureInfo.InvariantCulture);

            DialogResult result = pad.ShowDialog();
            // Read before Dispose. After Cancel this is still the initial value.
            double retValue = pad.Value;
            pad.Dispose();

            return new KeypadResult(result, retValue);
        }

        /// <summary>
        /// Returns an Integer value
        /// </summary>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureInteger()
        {
            return CaptureInteger(int.MinValue, int.MaxValue);
        }

        /// <summary>
        /// Returns an Integer value
        /// </summary>
        /// <param name="title">Dialog title</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureInteger(string title)
        {
            return CaptureInteger(int.MinValue, int.MaxValue, title);
        }

        /// <summary>
        /// Returns an Integer value
        /// </summary>
        /// <param name="negative">Accept only non-negative values</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureInteger(bool negative)
        {
            return CaptureInteger(negative ? 0 : int.MinValue, int.MaxValue);
        }

        /// <summary>
        /// Returns an Integer value
        /// </summary>
        /// <param name="min">Minimun value to accept</param>
        /// <param name="max">Maximun value to accept</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureInteger(int min, int max)
        {
            return CaptureInteger(min, max, null);
        }

        /// <summary>
        /// Returns an Integer value
        /// </summary>
        /// <param name="min">Minimun value to accept</param>
        /// <param name="max">Maximun value to accept</param>
        /// <param name="title">Dialog title</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureInteger(int min, int max, string title)
        {
            return CaptureInteger(min, max, 0, title);
        }

        /// <summary>
        /// Returns an Integer value
        /// </summary>
        /// <param name="min">Minimun value to accept</param>
        /// <param name="max">Maximun value to accept</param>
        /// <param name="title">Dialog title</param>
        /// <param name="initialValue">Initial value to display</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureInteger(int min, int max, int initialValue, string title)
        {
            Keypad pad = new Keypad();
            if (!string.IsNullOrEmpty(title))
            {
                pad.Text = title;
            }
            pad.Negative = min < 0;
            pad.MinValue = min;
            pad.MaxValue = max;
            pad.Mode = KeypadMode.Numeric;
            pad.ValueType = KeypadValueType.Integer;
            pad._value = initialValue;
            pad.lblValue.Text = initialValue.ToString(CultureInfo.InvariantCulture);

            DialogResult result = pad.ShowDialog();
            // Convert.ToInt32 rounds to the nearest integer, halves to even, while the casts in
            // CaptureLong and CapturePassword truncate toward zero.
            int retValue = Convert.ToInt32(pad.Value);
            pad.Dispose();

            return new KeypadResult(result, retValue);
        }

        /// <summary>
        /// Returns a Long value
        /// </summary>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureLong()
        {
            return CaptureLong(long.MinValue, long.MaxValue);
        }

        /// <summary>
        /// Returns a Long value
        /// </summary>
        /// <param name="title">Dialog title</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureLong(string title)
        {
            return CaptureLong(long.MinValue, long.MaxValue, title);
        }

        /// <summary>
        /// Returns a Long value
        /// </summary>
        /// <param name="negative">Accept only non-negative values</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureLong(bool negative)
        {
            return CaptureLong(negative ? 0 : long.MinValue, long.MaxValue);
        }

        /// <summary>
        /// Returns a Long value
        /// </summary>
        /// <param name="min">Minimun value to accept</param>
        /// <param name="max">Maximun value to accept</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureLong(long min, long max)
        {
            return CaptureLong(min, max, null);
        }

        /// <summary>
        /// Returns a Long value
        /// </summary>
        /// <param name="min">Minimun value to accept</param>
        /// <param name="max">Maximun value to accept</param>
        /// <param name="title">Dialog title</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureLong(long min, long max, string title)
        {
            return CaptureLong(min, max, 0, title);
        }

        /// <summary>
        /// Returns a Long value
        /// </summary>
        /// <param name="min">Minimun value to accept</param>
        /// <param name="max">Maximun value to accept</param>
        /// <param name="title">Dialog title</param>
        /// <param name="initialValue">Initial value to display</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CaptureLong(long min, long max, long initialValue, string title)
        {
            Keypad pad = new Keypad();
            if (!string.IsNullOrEmpty(title))
            {
                pad.Text = title;
            }
            pad.Negative = min < 0;
            pad.MinValue = min;
            pad.MaxValue = max;
            pad.Mode = KeypadMode.Numeric;
            pad.ValueType = KeypadValueType.Long;
            pad._value = initialValue;
            pad.lblValue.Text = initialValue.ToString(CultureInfo.InvariantCulture);

            DialogResult result = pad.ShowDialog();
            long retValue = (long)pad.Value;
            pad.Dispose();

            return new KeypadResult(result, retValue);
        }

        /// <summary>
        /// Returns a password
        /// </summary>
        /// <param name="title">Dialog title</param>
        /// <returns>Keypad return value</returns>
        public static KeypadResult CapturePassword(string title)
        {
            // No limits are set, so the defaults double.MinValue and double.MaxValue apply.
            // Password mode and the Integer type both keep the point out. A leading "0" is
            // replaced by the next digit, so leading zeros are not kept: keys 0, 1, 2 return 12.
            Keypad pad = new Keypad();
            if (!string.IsNullOrEmpty(title))
            {
                pad.Text = title;
            }
            pad.Negative = false;
            pad.Mode = KeypadMode.Password;
            pad.ValueType = KeypadValueType.Integer;

            DialogResult result = pad.ShowDialog();
            // _value starts at 0, so Cancel returns 0.
            int retValue = (int)pad.Value;
            pad.Dispose();

            return new KeypadResult(result, retValue);
        }
    }
}
