/*
 * Shows a modal Windows Forms dialog that reads an unsigned 32-bit value typed in hexadecimal and
 * checks it against a minimum and maximum. On-screen button clicks (through each button's Tag) and
 * physical key releases both become string key names passed to KeyPressed. The typed digits live
 * only in lblValue's text until Enter. Then ValidateInputValue parses and range-checks them, and
 * only on success is _value set and the form closed with OK. The static CaptureValue overloads
 * build the form, set range and title, show it modally and return the outcome and value together
 * in a HexKeypadResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Burners.Widgets.Properties;

namespace Burners.Widgets
{
    /// <summary>
    /// Clase que representa un teclado hexadecimal y que permite capturar valores del mismo tipo.
    /// </summary>
    public class HexKeypad : Form
    {
        #region Properties

        /// <summary>
        /// Stays 0 until Enter accepts a valid entry, and is reset to 0 on Cancel, so a cancelled
        /// dialog always reports 0.
        /// </summary>
        private uint _value = 0;
        /// <summary>
        /// Obtiene el valor capturado
        /// </summary>
        public uint Value
        {
            get { return _value; }
        }

        /// <summary>
        /// Defaults to the full uint range, shown as FFFFFFFF, so with no explicit maximum only
        /// parse overflow limits the entry.
        /// </summary>
        private uint _maxValue = uint.MaxValue;
        /// <summary>
        /// Obtiene o establece el valor máximo capturable
        /// </summary>
        public uint MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                // Writes straight to the label, so this setter must run after InitializeComponent
                // has created it; the constructor does that first. For example, 255 shows as "Max:
                // FF".
                lblMaxValue.Text = "Max: " + value.ToString("X", CultureInfo.InvariantCulture);
            }
        }

        private uint _minValue = 0;
        /// <summary>
        /// Obtiene o establece el valor mínimo capturable
        /// </summary>
        public uint MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value < 0 ? 0 : value;
                lblMinValue.Text = "Min: " + value.ToString("X", CultureInfo.InvariantCulture);
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public HexKeypad()
        {
            InitializeComponent();
            // "0" is the empty-entry marker that KeyPressed replaces on the first digit and
            // restores when Backspace removes the last one.
            this.lblValue.Text = "0";

        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HexKeypad(string title)
            : this()
        {
            // CaptureValue does not use this overload; it sets Text itself and only when the title
            // is non-empty, otherwise the designer title stays.
            this.Text = title;
        }
        #endregion

        #region KeyHandler

        /// <summary>
        /// Maneja el evento ocurrido al presionar una tecla del teclado hexadecimal
        /// </summary>
        private void KeyPressed(string strValue)
        {
            switch (strValue)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                case "A":
                case "B":
                case "C":
                case "D":
                case "E":
                case "F":
                    // Replacing a lone "0" keeps leading zeros out of the display: "0" then "A"
                    // gives "A", then "F" gives "AF". No length limit is applied here; overlong
                    // input is rejected when Enter parses it.
                    if (this.lblValue.Text == "0")
                        this.lblValue.Text = strValue;
                    else
                        this.lblValue.Text += strValue;
                    break;
                case "Enter":
                    // The text is parsed once to validate and again to store; _value changes only
                    // after both range checks pass.
                    if (ValidateInputValue())
                    {
                        _value = UInt32.Parse(lblValue.Text, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    break;
                case "Backspace":
                    // Removes the last digit, so "1A" becomes "1"; a single remaining digit
                    // becomes "0" instead of an empty string, which Parse would reject.
                    if (this.lblValue.Text.Length > 1)
                        this.lblValue.Text = this.lblValue.Text.Remove(this.lblValue.Text.Length - 1);
                    else
                        this.lblValue.Text = "0";
                    break;
                case "Cancel":
                    // Clears the display and value before closing, so CaptureValue reads 0 and
                    // DialogResult.Cancel.
                    this.lblValue.Text = "0";
                    _value = 0;
                    this.DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Validation

        /// <summary>
        /// Valida el valor ingresado en el keypad
        /// </summary>
        private bool ValidateInputValue()
        {
            string sValue = this.lblValue.Text;

            try
            {
                uint val = UInt32.Parse(sValue, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                // The maximum is checked before the minimum. With min 10 and max FF, "1FF" (511)
                // fails here and the message shows "FF".
                if (val > this._maxValue)
                {
                    lblMessage.Text = string.Format(CultureInfo.InvariantCulture, Resources.NoGreaterThan, _maxValue.ToString("X"));
                    lblMessage.ForeColor = Color.Firebrick;
                    return false;
                }
                else if (val < this._minValue)
                {
                    lblMessage.Text = string.Format(CultureInfo.InvariantCulture, Resources.NoLessThan, _minValue.ToString("X"));
                    lblMessage.ForeColor = Color.Firebrick;
                    return false;
                }
                else
                    return true;
            }
            catch
            {
                // Parse fails, for example, on nine or more significant digits such as
                // "123456789", which exceed uint; this reports the same too-large message as the
                // range check.
                lblMessage.Text = string.Format(CultureInfo.InvariantCulture, Resources.NoGreaterThan, _maxValue.ToString("X"));
                lblMessage.ForeColor = Color.Firebrick;
                return false;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Maneja el evento Click de los botones
        /// </summary>
        private void btnKeypadClickHandler(object sender, EventArgs args)
        {
            // Every keypad button's Tag holds one of KeyPressed's case names ("0" to "F", "Enter",
            // "Backspace", "Cancel"), so the Tag alone decides the action.
            string strValue = ((CustomButton)sender).Tag.ToString();
            KeyPressed(strValue);
        }

        private void Keypad_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter has no case in the switch below; here it is only marked as suppressed.
            if (e.KeyValue == (int)Keys.Enter)
                e.SuppressKeyPress = true;

            switch (e.KeyCode)
            {
                case Keys.NumPad0:
                case Keys.D0:
                    KeyPressed("0");
                    break;
                case Keys.NumPad1:
                case Keys.D1:
                    KeyPressed("1");
                    break;
                case Keys.NumPad2:
                case Keys.D2:
                    KeyPressed("2");
                    break;
                case Keys.NumPad3:
                case Keys.D3:
                    KeyPressed("3");
                    break;
                case Keys.NumPad4:
                case Keys.D4:
                    KeyPressed("4");
                    break;
                case Keys.NumPad5:
                case Keys.D5:
                    KeyPressed("5");
                    break;
                case Keys.NumPad6:
                case Keys.D6:
                    KeyPressed("6");
                    break;
                case Keys.NumPad7:
                case Keys.D7:
                    KeyPressed("7");
                    break;
                case Keys.NumPad8:
                case Keys.D8:
                    KeyPressed("8");
                    break;
                case Keys.NumPad9:
                case Keys.D9:
                    KeyPressed("9");
                    break;
                // Keys.A to Keys.F are letter keys (Keys.D here is the letter, not D0 to D9), and
                // Enum.GetName gives "A" to "F", matching KeyPressed's cases exactly.
                case Keys.A:
                case Keys.B:
                case Keys.C:
                case Keys.D:
                case Keys.E:
                case Keys.F:
                    KeyPressed(Enum.GetName(typeof(Keys), e.KeyCode));
                    break;

                // Delete, Back and Clear all remove the last digit rather than clearing the whole
                // entry.
                case Keys.Delete:
                case Keys.Back:
                case Keys.Clear:
                    KeyPressed("Backspace");
                    break;
                case Keys.Cancel:
                    KeyPressed("Cancel");
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Presenta el teclado numérico hexadecimal y captura un valor
        /// </summary>
        /// <returns>Un resultado</returns>
        public static HexKeypadResult CaptureValue()
        {
            // Uses the full range 0 to FFFFFFFF with the default title.
            return CaptureValue(0, uint.MaxValue);
        }

        /// <summary>
        /// Presenta el teclado numérico hexadecimal y captura un valor
        /// </summary>
        /// <param name="min">El valor mínimo aceptable en el rango</param>
        /// <param name="max">El valor máximo aceptable en el rango</param>
        /// <returns>Un resultado</returns>
        public static HexKeypadResult CaptureValue(uint min, uint max)
        {
            return CaptureValue(min, max, null);
        }

        /// <summary>
        /// Presenta el teclado numérico hexadecimal y captura un valor
        /// </summary>
        /// <param name="title">El encabezado del formulario</param>
        /// <returns>Un resultado</returns>
        public static HexKeypadResult CaptureValue(string title)
        {
            return CaptureValue(0, uint.MaxValue, title);
        }

        /// <summary>
        /// Presenta el teclado numérico hexadecimal y captura un valor
        /// </summary>
        /// <param name="min">El valor mínimo aceptable en el rango</param>
        /// <param name="max">El valor máximo aceptable en el rango</param>
        /// <param name="title">El encabezado del formulario</param>
        /// <returns>Un resultado</returns>
        public static HexKeypadResult CaptureValue(uint min, uint max, string title)
        {
            // A fresh form per call, so no typed text or value carries over between captures.
            HexKeypad keypad = new HexKeypad();

            if (!string.IsNullOrEmpty(title))
            {
                keypad.Text = title;
            }

            keypad.MinValue = min < 0 ? 0 : min;
            // Each setter also updates its on-screen label with the bound in hex.
            keypad.MaxValue = max;
            // Blocks until Enter accepts a value or Cancel closes the form.
            DialogResult result = keypad.ShowDialog();
            // Value is read before Dispose so the result pairs the dialog outcome with the
            // accepted value, or 0 after Cancel.
            uint val = keypad.Value;
            keypad.Dispose();

            return new HexKeypadResult(result, val);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Disposes the form
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when there is one, then lets the base form release
            // its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Hosts every key button and the min, max and message labels; lblValue sits outside it,
        /// above.
        /// </summary>
        private CustomPanel pnlKeys;
        private CustomButton btnCancel;
        private CustomButton btnKey1;
        private CustomButton btnKey2;
        private CustomButton btnKey0;
        private CustomButton btnKey3;
        /// <summary>
        /// Also the form's AcceptButton, tagged "Enter".
        /// </summary>
        private CustomButton btnEnter;
        private CustomButton btnBackspace;
        private CustomButton btnKey4;
        private CustomButton btnKey9;
        private CustomButton btnKey5;
        private CustomButton btnKey8;
        private CustomButton btnKey6;
        private CustomButton btnKey7;
        /// <summary>
        /// Holds the typed hex text, the only record of input until Enter parses it into _value.
        /// </summary>
        private CustomLabel lblValue;
        /// <summary>
        /// Starts as a blue prompt and turns Firebrick with a range message when validation fails.
        /// </summary>
        private Label lblMessage;
        private Label lblMaxValue;
        private Label lblMinValue;
        /// <summary>
        /// customButton1 through customButton6 are the A to F keys, tagged "A" to "F" in
        /// InitializeComponent.
        /// </summary>
        private CustomButton customButton4;
        private CustomButton customButton3;
        private CustomButton customButton2;
        private CustomButton customButton1;
        private CustomButton customButton6;
        private CustomButton customButton5;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlKeys = new CustomPanel();
            this.customButton6 = new CustomButton();
            this.customButton5 = new CustomButton();
            this.customButton4 = new CustomButton();
            this.customButton3 = new CustomButton();
            this.customButton2 = new CustomButton();
            this.customButton1 = new CustomButton();
            this.lblMessage = new Label();
            this.lblMaxValue = new Label();
            this.lblMinValue = new Label();
            this.btnCancel = new CustomButton();
            this.btnKey1 = new CustomButton();
            this.btnKey2 = new CustomButton();
            this.btnKey0 = new CustomButton();
            this.btnKey3 = new CustomButton();
            this.btnEnter = new CustomButton();
            this.btnBackspace = new CustomButton();
            this.btnKey4 = new CustomButton();
            this.btnKey9 = new CustomButton();
            this.btnKey5 = new CustomButton();
            this.btnKey8 = new CustomButton();
            this.btnKey6 = new CustomButton();
            this.btnKey7 = new CustomButton();
            this.lblValue = new CustomLabel();
            this.pnlKeys.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlKeys
            // 
            this.pnlKeys.BorderStyle = BorderStyle.FixedSingle;
            this.pnlKeys.Controls.Add(this.customButton6);
            this.pnlKeys.Controls.Add(this.customButton5);
            this.pnlKeys.Controls.Add(this.customButton4);
            this.pnlKeys.Controls.Add(this.customButton3);
            this.pnlKeys.Controls.Add(this.customButton2);
            this.pnlKeys.Controls.Add(this.customButton1);
            this.pnlKeys.Controls.Add(this.lblMessage);
            this.pnlKeys.Controls.Add(this.lblMaxValue);
            this.pnlKeys.Controls.Add(this.lblMinValue);
            this.pnlKeys.Controls.Add(this.btnCancel);
            this.pnlKeys.Controls.Add(this.btnKey1);
            this.pnlKeys.Controls.Add(this.btnKey2);
            this.pnlKeys.Controls.Add(this.btnKey0);
            this.pnlKeys.Controls.Add(this.btnKey3);
            this.pnlKeys.Controls.Add(this.btnEnter);
            this.pnlKeys.Controls.Add(this.btnBackspace);
            this.pnlKeys.Controls.Add(this.btnKey4);
            this.pnlKeys.Controls.Add(this.btnKey9);
            this.pnlKeys.Controls.Add(this.btnKey5);
            this.pnlKeys.Controls.Add(this.btnKey8);
            this.pnlKeys.Controls.Add(this.btnKey6);
            this.pnlKeys.Controls.Add(this.btnKey7);
            this.pnlKeys.Location = new System.Drawing.Point(4, 52);
            this.pnlKeys.Name = "pnlKeys";
            this.pnlKeys.Size = new System.Drawing.Size(285, 367);
            this.pnlKeys.TabIndex = 20;
            // 
            // customButton6
            // 
            this.customButton6.BackColor2 = System.Drawing.Color.DarkGray;
            this.customButton6.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.customButton6.ForeColor = System.Drawing.Color.White;
            this.customButton6.Location = new System.Drawing.Point(149, 303);
            this.customButton6.Name = "customButton6";
            this.customButton6.Size = new System.Drawing.Size(60, 52);
            this.customButton6.TabIndex = 16;
            this.customButton6.Tag = "F";
            this.customButton6.Text = "F";
            this.customButton6.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // customButton5
            // 
            this.customButton5.BackColor2 = System.Drawing.Color.DarkGray;
            this.customButton5.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.customButton5.ForeColor = System.Drawing.Color.White;
            this.customButton5.Location = new System.Drawing.Point(81, 303);
            this.customButton5.Name = "customButton5";
            this.customButton5.Size = new System.Drawing.Size(60, 52);
            this.customButton5.TabIndex = 15;
            this.customButton5.Tag = "E";
            this.customButton5.Text = "E";
            this.customButton5.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // customButton4
            // 
            this.customButton4.BackColor2 = System.Drawing.Color.DarkGray;
            this.customButton4.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.customButton4.ForeColor = System.Drawing.Color.White;
            this.customButton4.Location = new System.Drawing.Point(13, 303);
            this.customButton4.Name = "customButton4";
            this.customButton4.Size = new System.Drawing.Size(60, 52);
            this.customButton4.TabIndex = 14;
            this.customButton4.Tag = "D";
            this.customButton4.Text = "D";
            this.customButton4.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // customButton3
            // 
            this.customButton3.BackColor2 = System.Drawing.Color.DarkGray;
            this.customButton3.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.customButton3.ForeColor = System.Drawing.Color.White;
            this.customButton3.Location = new System.Drawing.Point(149, 247);
            this.customButton3.Name = "customButton3";
            this.customButton3.Size = new System.Drawing.Size(60, 52);
            this.customButton3.TabIndex = 13;
            this.customButton3.Tag = "C";
            this.customButton3.Text = "C";
            this.customButton3.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // customButton2
            // 
            this.customButton2.BackColor2 = System.Drawing.Color.DarkGray;
            this.customButton2.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.customButton2.ForeColor = System.Drawing.Color.White;
            this.customButton2.Location = new System.Drawing.Point(81, 247);
            this.customButton2.Name = "customButton2";
            this.customButton2.Size = new System.Drawing.Size(60, 52);
            this.customButton2.TabIndex = 12;
            this.customButton2.Tag = "B";
            this.customButton2.Text = "B";
            this.customButton2.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // customButton1
            // 
            this.customButton1.BackColor2 = System.Drawing.Color.DarkGray;
            this.customButton1.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.customButton1.ForeColor = System.Drawing.Color.White;
            this.customButton1.Location = new System.Drawing.Point(13, 247);
            this.customButton1.Name = "customButton1";
            this.customButton1.Size = new System.Drawing.Size(60, 52);
            this.customButton1.TabIndex = 11;
            this.customButton1.Tag = "A";
            this.customButton1.Text = "A";
            this.customButton1.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblMessage.Location = new System.Drawing.Point(13, 31);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(262, 40);
            this.lblMessage.TabIndex = 20;
            this.lblMessage.Text = "Enter value";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaxValue
            // 
            this.lblMaxValue.AutoSize = true;
            this.lblMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxValue.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxValue.Location = new System.Drawing.Point(147, 7);
            this.lblMaxValue.Name = "lblMaxValue";
            this.lblMaxValue.Size = new System.Drawing.Size(93, 19);
            this.lblMaxValue.TabIndex = 20;
            this.lblMaxValue.Text = "Max:  FFFFF";
            // 
            // lblMinValue
            // 
            this.lblMinValue.AutoSize = true;
            this.lblMinValue.BackColor = System.Drawing.Color.Transparent;
            this.lblMinValue.Font = new System.Drawing.Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMinValue.Location = new System.Drawing.Point(11, 7);
            this.lblMinValue.Name = "lblMinValue";
            this.lblMinValue.Size = new System.Drawing.Size(81, 19);
            this.lblMinValue.TabIndex = 20;
            this.lblMinValue.Text = "Min: 0000";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Firebrick;
            this.btnCancel.BackColor2 = System.Drawing.Color.Maroon;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.Location = new System.Drawing.Point(217, 191);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 52);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey1
            // 
            this.btnKey1.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey1.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey1.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey1.ForeColor = System.Drawing.Color.White;
            this.btnKey1.Location = new System.Drawing.Point(13, 191);
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.Size = new System.Drawing.Size(60, 52);
            this.btnKey1.TabIndex = 1;
            this.btnKey1.Tag = "1";
            this.btnKey1.Text = "1";
            this.btnKey1.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey2
            // 
            this.btnKey2.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey2.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey2.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey2.ForeColor = System.Drawing.Color.White;
            this.btnKey2.Location = new System.Drawing.Point(81, 191);
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.Size = new System.Drawing.Size(60, 52);
            this.btnKey2.TabIndex = 2;
            this.btnKey2.Tag = "2";
            this.btnKey2.Text = "2";
            this.btnKey2.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey0
            // 
            this.btnKey0.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey0.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey0.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey0.ForeColor = System.Drawing.Color.White;
            this.btnKey0.Location = new System.Drawing.Point(217, 135);
            this.btnKey0.Name = "btnKey0";
            this.btnKey0.Size = new System.Drawing.Size(60, 52);
            this.btnKey0.TabIndex = 10;
            this.btnKey0.Tag = "0";
            this.btnKey0.Text = "0";
            this.btnKey0.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey3
            // 
            this.btnKey3.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey3.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey3.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey3.ForeColor = System.Drawing.Color.White;
            this.btnKey3.Location = new System.Drawing.Point(149, 191);
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.Size = new System.Drawing.Size(60, 52);
            this.btnKey3.TabIndex = 3;
            this.btnKey3.Tag = "3";
            this.btnKey3.Text = "3";
            this.btnKey3.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnEnter
            // 
            this.btnEnter.BackColor = System.Drawing.Color.SteelBlue;
            this.btnEnter.BackColor2 = System.Drawing.Color.Navy;
            this.btnEnter.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEnter.ForeColor = System.Drawing.Color.White;
            this.btnEnter.Location = new System.Drawing.Point(217, 249);
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.Size = new System.Drawing.Size(60, 108);
            this.btnEnter.TabIndex = 0;
            this.btnEnter.Tag = "Enter";
            this.btnEnter.Text = "Enter";
            this.btnEnter.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnBackspace
            // 
            this.btnBackspace.BackColor2 = System.Drawing.Color.DarkGray;
            this.btnBackspace.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnBackspace.ForeColor = System.Drawing.Color.White;
            this.btnBackspace.Location = new System.Drawing.Point(217, 79);
            this.btnBackspace.Name = "btnBackspace";
            this.btnBackspace.Size = new System.Drawing.Size(60, 52);
            this.btnBackspace.TabIndex = 17;
            this.btnBackspace.Tag = "Backspace";
            this.btnBackspace.Text = "<-";
            this.btnBackspace.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey4
            // 
            this.btnKey4.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey4.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey4.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey4.ForeColor = System.Drawing.Color.White;
            this.btnKey4.Location = new System.Drawing.Point(13, 135);
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.Size = new System.Drawing.Size(60, 52);
            this.btnKey4.TabIndex = 4;
            this.btnKey4.Tag = "4";
            this.btnKey4.Text = "4";
            this.btnKey4.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey9
            // 
            this.btnKey9.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey9.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey9.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey9.ForeColor = System.Drawing.Color.White;
            this.btnKey9.Location = new System.Drawing.Point(149, 79);
            this.btnKey9.Name = "btnKey9";
            this.btnKey9.Size = new System.Drawing.Size(60, 52);
            this.btnKey9.TabIndex = 9;
            this.btnKey9.Tag = "9";
            this.btnKey9.Text = "9";
            this.btnKey9.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey5
            // 
            this.btnKey5.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey5.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey5.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey5.ForeColor = System.Drawing.Color.White;
            this.btnKey5.Location = new System.Drawing.Point(81, 135);
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.Size = new System.Drawing.Size(60, 52);
            this.btnKey5.TabIndex = 5;
            this.btnKey5.Tag = "5";
            this.btnKey5.Text = "5";
            this.btnKey5.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey8
            // 
            this.btnKey8.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey8.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey8.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey8.ForeColor = System.Drawing.Color.White;
            this.btnKey8.Location = new System.Drawing.Point(81, 79);
            this.btnKey8.Name = "btnKey8";
            this.btnKey8.Size = new System.Drawing.Size(60, 52);
            this.btnKey8.TabIndex = 8;
            this.btnKey8.Tag = "8";
            this.btnKey8.Text = "8";
            this.btnKey8.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey6
            // 
            this.btnKey6.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey6.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey6.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey6.ForeColor = System.Drawing.Color.White;
            this.btnKey6.Location = new System.Drawing.Point(149, 135);
            this.btnKey6.Name = "btnKey6";
            this.btnKey6.Size = new System.Drawing.Size(60, 52);
            this.btnKey6.TabIndex = 6;
            this.btnKey6.Tag = "6";
            this.btnKey6.Text = "6";
            this.btnKey6.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // btnKey7
            // 
            this.btnKey7.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey7.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey7.Font = new System.Drawing.Font("Tahoma", 20.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnKey7.ForeColor = System.Drawing.Color.White;
            this.btnKey7.Location = new System.Drawing.Point(13, 79);
            this.btnKey7.Name = "btnKey7";
            this.btnKey7.Size = new System.Drawing.Size(60, 52);
            this.btnKey7.TabIndex = 7;
            this.btnKey7.Tag = "7";
            this.btnKey7.Text = "7";
            this.btnKey7.Click += new System.EventHandler(this.btnKeypadClickHandler);
            // 
            // lblValue
            // 
            this.lblValue.BackColor = System.Drawing.Color.DimGray;
            this.lblValue.BackColor2 = System.Drawing.Color.Black;
            this.lblValue.Font = new System.Drawing.Font("Tahoma", 20);
            this.lblValue.ForeColor = System.Drawing.Color.Lime;
            this.lblValue.Location = new System.Drawing.Point(4, 4);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(285, 45);
            this.lblValue.TabIndex = 20;
            this.lblValue.Text = "0";
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // HexKeypad
            // 
            this.AcceptButton = this.btnEnter;
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 424);
            this.ControlBox = false;
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.pnlKeys);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HexKeypad";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hex Keypad";
            this.KeyUp += new KeyEventHandler(this.Keypad_KeyUp);
            this.pnlKeys.ResumeLayout(false);
            this.pnlKeys.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
