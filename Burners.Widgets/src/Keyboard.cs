/*
 * Shows a modal on-screen keyboard and returns the text the user accepts. The static CaptureString
 * and CapturePassword overloads all go through CreateShowKeyboard, which configures a new form,
 * shows it as a dialog and wraps the dialog result and Value in a KeyboardResult. Both on-screen
 * button clicks (btnKey_Click) and physical keys (Keyboard_KeyDown, then Keyboard_KeyPress) feed
 * KeyPressed, which edits lblValue and keeps lblPassword as a row of asterisks of the same length.
 * Enter checks the text against the optional _pattern before copying it into _value and closing.
 * The _shift and _caps flags are shared between the button handler and KeyPressed, and
 * performKeyPress and specialKey carry state from each KeyDown to the KeyPress that follows it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Media;
using System.Text.RegularExpressions;
using System.Globalization;

namespace Burners.Widgets
{
    /// <summary>
    /// Summary description for Keyboard.
    /// </summary>
    public class Keyboard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Container created in InitializeComponent; it owns the context menu strip and is disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomLabel lblValue;
        private CustomLabel lblPassword;
        private CustomButton btnKeyPeriod;
        private CustomButton btnKeyCancel;
        private CustomButton btnKeySpace;
        private CustomButton btnKeySlash;
        private CustomButton btnKeyM;
        private CustomButton btnKeyN;
        private CustomButton btnKeyB;
        private CustomButton btnKeyV;
        private CustomButton btnKeyC;
        private CustomButton btnKeyX;
        private CustomButton btnKeyZ;
        private CustomButton btnKeyDDot;
        private CustomButton btnKeyL;
        private CustomButton btnKeyK;
        private CustomButton btnKeyJ;
        private CustomButton btnKeyH;
        private CustomButton btnKeyG;
        private CustomButton btnKeyF;
        private CustomButton btnKeyD;
        private CustomButton btnKeyS;
        private CustomButton btnKeyA;
        private CustomButton btnKeyP;
        private CustomButton btnKeyO;
        private CustomButton btnKeyI;
        private CustomButton btnKeyU;
        private CustomButton btnKeyY;
        private CustomButton btnKeyT;
        private CustomButton btnKeyR;
        private CustomButton btnKeyE;
        private CustomButton btnKeyW;
        private CustomButton btnKeyQ;
        private CustomButton btnKeyClear;
        private CustomButton btnKey0;
        private CustomButton btnKeyBackSpace;
        private CustomButton btnKey9;
        private CustomButton btnKey8;
        private CustomButton btnKey7;
        private CustomButton btnKey6;
        private CustomButton btnKey5;
        private CustomButton btnKey4;
        private CustomButton btnKeyEnter;
        private CustomButton btnKey3;
        private CustomButton btnKey2;
        private CustomButton btnKey1;
        private CustomPanel pnlKeys;
        private CustomButton btnKeyComma;
        private CustomButton btnKeyShift;
        private CustomButton btnKeyUnderscore;
        private CustomButton btnPlus;
        private CustomButton button4;
        private CustomButton btnKeyÑ;
        private CustomButton btnKeyCapslock;
        private CustomButton btnKeySColon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        /// <summary>
        /// The accepted result. It is set from the initial value, copied from lblValue on a
        /// successful Enter, and emptied on Cancel. Typing alone never changes it.
        /// </summary>
        private string _value;
        /// <summary>
        /// Upper bound on typed characters, checked in KeyPressed. It defaults to 60, and
        /// CreateShowKeyboard overrides it only when given a positive value.
        /// </summary>
        private int _maxLength = 60;
        private KeyboardMode _mode;
        /// <summary>
        /// Toggled by the Caps Lock key. While it is true, buttons send their Tag instead of their
        /// AltTag.
        /// </summary>
        private bool _caps;
        /// <summary>
        /// Set by the Shift key and cleared after the next character key, so it affects one
        /// character only.
        /// </summary>
        private bool _shift;
        /// <summary>
        /// Optional validator. Null accepts any text. Its pattern text "SystemDateTime" selects
        /// date-time parsing instead of a regex test.
        /// </summary>
        private Regex _pattern;

        public int MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        public KeyboardMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        /// <summary>
        /// Read-only. It holds the last accepted text, not the live contents of the display label.
        /// </summary>
        public string Value
        {
            get { return _value; }
        }

        public Keyboard()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
            // Lets the form see key events before the focused button does, so the physical
            // keyboard works whichever key has focus.
            this.KeyPreview = true;

            //Cambiar "Ñ" por "Ç" si el idioma se portugues o frances
                 if (CultureInfo.CurrentUICulture.Name.Contains("pt-") || CultureInfo.CurrentUICulture.Name.Contains("fr-"))
                 {
                     // Tag and Text both become the uppercase letter, and AltTag becomes the
                     // lowercase one. btnKey_Click then sends "ç" unless Shift or Caps Lock is
                     // active.
                     btnKeyÑ.Tag = btnKeyÑ.Text = "Ç";
                     btnKeyÑ.AltTag = "ç";
                 }
        }

        public Keyboard(string title)
            : this()
        {
            this.Text = title;
        }

        public Keyboard(string title, string initialValue)
            : this(title)
        {
            // Seeds both the display and _value, so Value returns the initial text even if the
            // dialog is closed without Enter.
            lblValue.Text = _value = initialValue;
        }

        /// <summary>
        /// Genera un DateTime long pattern que contenga los milisegundos.
        /// </summary>
        public static string ExtendedLongTimePattern()
        {
            // Adds milliseconds to the culture's long time pattern. For example, "h:mm:ss tt"
            // becomes "h:mm:ss.fff tt" and "HH:mm:ss" becomes "HH:mm:ss.fff". A pattern ending in
            // "tt" without a preceding space is returned unchanged by the Replace.
            string format = DateTimeFormatInfo.CurrentInfo.LongTimePattern;
            if (DateTimeFormatInfo.CurrentInfo.LongTimePattern.EndsWith("tt"))
            {
                format = DateTimeFormatInfo.CurrentInfo.LongTimePattern.Replace(" tt", ".fff tt");
            }
            else
            {
                format = DateTimeFormatInfo.CurrentInfo.LongTimePattern + ".fff";
            }
            return format;
        }

        /// <summary>
        /// Returns true only when the pattern text is exactly "SystemDateTime", the label is not
        /// empty, the text before the first space parses exactly as the culture's short date, and
        /// the whole label then parses as a DateTime under the current culture.
        /// </summary>
        private bool TryParseSystemDateTime(string pattern)
        {
            DateTime parsedDate;
            if (pattern == "SystemDateTime" && !string.IsNullOrEmpty(lblValue.Text))
            {
                // Split always returns at least one element, so segments[0] exists even when the
                // text has no space.
                string[] segments = lblValue.Text.Split(new char[] { ' ' });
                if (segments != null && segments.Length > 0)
                {
                    string datePart = segments[0];
                    string patternDate = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;


                    if (DateTime.TryParseExact(datePart, patternDate, DateTimeFormatInfo.CurrentInfo, DateTimeStyles.None, out parsedDate))
                    {
                        string patternTime = ExtendedLongTimePattern();
                        string totalPattern = patternDate + " " + patternTime;
                        return DateTime.TryParse(lblValue.Text, DateTimeFormatInfo.CurrentInfo, DateTimeStyles.None, out parsedDate);
                    }
                }
            }
            return false;
        }

        private void KeyPressed(string strValue)
        {
            switch (strValue)
            {
                case "Enter":
                    // Short-circuit order matters. A null pattern accepts immediately. For any
                    // pattern other than "SystemDateTime", TryParseSystemDateTime returns false
                    // and the regex decides. Match succeeds on a match anywhere in the text unless
                    // the pattern is anchored.
                    if (_pattern == null || TryParseSystemDateTime(_pattern.ToString()) || _pattern.Match(lblValue.Text).Success)
                    {
                        _value = lblValue.Text;
                        // Setting DialogResult before Close makes ShowDialog in CreateShowKeyboard
                        // return OK.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // Rejected input keeps the dialog open and only beeps.
                        SystemSounds.Exclamation.Play();
                    }
                    break;
                case "Clear":
                    // Clears the display but leaves _value alone, so a later Cancel or Enter
                    // decides the result.
                    lblValue.Text = lblPassword.Text = string.Empty;
                    break;
                case "Cancel":
                    lblValue.Text = lblPassword.Text = string.Empty;
                    // Cancel empties _value, so the caller receives an empty string together with
                    // DialogResult.Cancel.
                    _value = string.Empty;
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
                case "Backspace":
                    // Removes the last character and rebuilds the asterisks; for example, "ab"
                    // becomes "a" shown as "*". A text of length 0 or 1 just empties both labels,
                    // which avoids calling Remove on an empty string.
                    if (lblValue.Text.Length > 1)
                    {
                        lblValue.Text = lblValue.Text.Remove(lblValue.Text.Length - 1);
                        lblPassword.Text = string.Empty.PadLeft(lblValue.Text.Length, '*');
                    }
                    else
                    {
                        lblValue.Text = lblPassword.Text = string.Empty;
                    }
                    break;
                case "Shift":
                    // Only sets the flag; pressing Shift again does not clear it. The default
                    // branch clears it after the next character.
                    _shift = true;
                    break;
                case "CapsLock":
                    if (_caps)
                    {
                        _caps = false;
                    }
                    else
                    {
                        _caps = true;
                    }
                    break;
                default:
                    // Appends only while the new length stays within the limit. With the default
                    // 60, a 59-character text grows to 60, and at 60 the key beeps instead.
                    if (lblValue.Text.Length + 1 <= _maxLength)
                    {
                        lblValue.Text = lblValue.Text + strValue;
                        lblPassword.Text = string.Empty.PadLeft(lblValue.Text.Length, '*');
                    }
                    else
                    {
                        SystemSounds.Exclamation.Play();
                    }
                    // Shift is released after any character key, accepted or rejected, keeping the
                    // toggle button in step with _shift.
                    btnKeyShift.Checked = false;
                    _shift = false;
                    break;
            }
        }

        /// <summary>
        /// Chooses the character a button sends. Its AltTag is used only when neither Shift nor
        /// Caps Lock is active and the AltTag is set; otherwise its Tag is used. For example,
        /// btnKey1 sends "1" normally and "!" under Shift or Caps Lock. Buttons without an AltTag
        /// always send their Tag, which for Enter, Clear, Cancel, Backspace, Shift and CapsLock is
        /// the command name KeyPressed switches on.
        /// </summary>
        private void btnKey_Click(object sender, EventArgs args)
        {
            CustomButton btn = (CustomButton)sender;
            string value;
            if (_shift == false && _caps == false && !string.IsNullOrEmpty(btn.AltTag))
            {
                value = btn.AltTag;
            }
            else
            {
                value = btn.Tag.ToString();
            }
            KeyPressed(value);
        }

        /// <summary>
        /// Set by each KeyDown and read by the KeyPress that follows it.
        /// </summary>
        private bool performKeyPress;
        /// <summary>
        /// Command name for the pending key. Empty means "type the character itself".
        /// </summary>
        private string specialKey = string.Empty;

        /// <summary>
        /// Sorts physical keys. Printable keys enable the following KeyPress with no command, so
        /// the character Windows produced is typed. Back, Return, Clear, Delete and Escape map to
        /// KeyPressed commands, and any other key disables the following KeyPress.
        /// </summary>
        private void Keyboard_KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;

            switch (key)
            {
                case Keys.Q:
                case Keys.W:
                case Keys.E:
                case Keys.R:
                case Keys.T:
                case Keys.Y:
                case Keys.U:
                case Keys.I:
                case Keys.O:
                case Keys.P:

                case Keys.A:
                case Keys.S:
                case Keys.D:
                case Keys.F:
                case Keys.G:
                case Keys.H:
                case Keys.J:
                case Keys.K:
                case Keys.L:
                case Keys.OemSemicolon:
                case Keys.Oemtilde:

                case Keys.Z:
                case Keys.X:
                case Keys.C:
                case Keys.V:
                case Keys.B:
                case Keys.N:
                case Keys.M:
                case Keys.Oemcomma:

                case Keys.OemPeriod:

                case Keys.OemQuotes:
                case Keys.OemBackslash:
                case Keys.OemPipe:
                case Keys.OemMinus:
                case Keys.Oemplus:
                case Keys.OemQuestion:

                case Keys.Add:
                case Keys.Subtract:
                case Keys.Divide:
                case Keys.Multiply:
                case Keys.Decimal:

                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                case Keys.D0:

                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:

                case Keys.Space:

                    performKeyPress = true;
                    specialKey = string.Empty;
                    break;
                case Keys.Back:
                    performKeyPress = true;
                    specialKey = "Backspace";
                    break;
                case Keys.Return: //Carrage return
                    performKeyPress = true;
                    specialKey = "Enter";
                    break;
                case Keys.Clear:
                case Keys.Delete:
                    performKeyPress = true;
                    specialKey = "Clear";
                    break;
                case Keys.Escape:
                    performKeyPress = true;
                    specialKey = "Cancel";
                    break;

                default:
                    performKeyPress = false;
                    specialKey = string.Empty;
                    break;
            }

            // Handled does not suppress the KeyPress event (only SuppressKeyPress would), so
            // Keyboard_KeyPress still runs and acts on the flags set above.
            e.Handled = true;
        }

        private void Keyboard_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (performKeyPress)
            {
                if (!string.IsNullOrEmpty(specialKey))
                {
                    // Routes the mapped command (for example Escape to "Cancel") instead of the
                    // raw control character.
                    this.KeyPressed(specialKey);
                }
                else
                {
                    // Physical typing bypasses the _shift and _caps logic because KeyChar already
                    // reflects the real keyboard's case. It still passes the length check in
                    // KeyPressed.
                    this.KeyPressed(e.KeyChar.ToString());
                }
            }
            e.Handled = true;
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(lblValue.Text);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsText())
            {
                // Replaces the whole text instead of appending. The TextChanged handler then
                // recolors it against the pattern.
                lblValue.Text = Clipboard.GetText();
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Enables Paste only when the clipboard holds text, so the paste handler rarely finds
            // nothing to paste.
            pasteToolStripMenuItem.Enabled = Clipboard.ContainsText();
        }

        /// <summary>
        /// Gives live validity feedback: lime when the date-time check or the regex passes, red
        /// otherwise. With no pattern the color set in the designer is kept.
        /// </summary>
        private void lblValue_TextChanged(object sender, EventArgs e)
        {
            if (_pattern != null)
            {
                if (TryParseSystemDateTime(_pattern.ToString()))
                {
                    lblValue.ForeColor = Color.Lime;
                }
                else
                {
                    if (_pattern.IsMatch(lblValue.Text))
                    {
                        lblValue.ForeColor = Color.Lime;
                    }
                    else
                    {
                        lblValue.ForeColor = Color.Red;
                    }
                }
            }
        }


        #region Methods

        public static KeyboardResult CaptureString()
        {
            // The overloads below only fill in defaults: an empty title, an empty initial value,
            // and a maxLength of 0, which keeps the 60-character default.
            return CaptureString(string.Empty);
        }

        public static KeyboardResult CaptureString(string title)
        {
            return CaptureString(title, string.Empty);
        }

        public static KeyboardResult CaptureString(string title, string initialValue)
        {
            return CaptureString(title, initialValue, 0);
        }

        public static KeyboardResult CaptureString(string title, int maxLength)
        {
            return CaptureString(title, string.Empty, maxLength);
        }

        public static KeyboardResult CaptureString(string title, string initialValue, int maxLength)
        {
            return CreateShowKeyboard(KeyboardMode.Normal, title, initialValue, maxLength, null);
        }

        public static KeyboardResult CaptureString(Regex pattern)
        {
            return CaptureString(string.Empty, pattern);
        }

        public static KeyboardResult CaptureString(string title, Regex pattern)
        {
            return CaptureString(title, string.Empty, pattern);
        }

        public static KeyboardResult CaptureString(string title, string initialValue, Regex pattern)
        {
            return CreateShowKeyboard(KeyboardMode.Normal, title, initialValue, 0, pattern);
        }

        public static KeyboardResult CapturePassword(string title)
        {
            // Password capture never starts with an initial value and has no pattern.
            return CreateShowKeyboard(KeyboardMode.Password, title, null, 0, null);
        }

        #endregion

        /// <summary>
        /// Builds a fresh form per call, applies the settings, and shows it modally. The result
        /// pairs the dialog result with Value, which is the accepted text after Enter, empty after
        /// Cancel, and otherwise the initial value.
        /// </summary>
        private static KeyboardResult CreateShowKeyboard(KeyboardMode mode, string title, string initialValue, int maxLength, Regex pattern)
        {
            Keyboard keyboard = new Keyboard();
            keyboard.Mode = mode;
            if (maxLength > 0)
            {
                keyboard.MaxLength = maxLength;
            }
            keyboard._pattern = pattern;
            if (mode == KeyboardMode.Password)
            {
                // Only the display changes. lblValue still holds the real text, which Enter copies
                // to _value, while the user sees lblPassword's asterisks.
                keyboard.lblValue.Visible = false;
                keyboard.lblPassword.Visible = true;
            }
            if (!string.IsNullOrEmpty(title))
            {
                keyboard.Text = title;
            }
            if (!string.IsNullOrEmpty(initialValue))
            {
                keyboard.lblValue.Text = keyboard._value = initialValue;
                // Keeps the masked display the same length as the initial text, for example 4
                // asterisks for a 4-character value.
                keyboard.lblPassword.Text = string.Empty.PadLeft(initialValue.Length, '*');
            }

            // ShowDialog blocks until KeyPressed calls Close, so Value must be read before Dispose
            // releases the form.
            DialogResult result = keyboard.ShowDialog();
            string value = keyboard.Value;
            keyboard.Dispose();

            return new KeyboardResult(result, value);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container. The base call runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlKeys = new CustomPanel();
            this.btnKeyEnter = new CustomButton();
            this.btnPlus = new CustomButton();
            this.button4 = new CustomButton();
            this.btnKeyComma = new CustomButton();
            this.btnKeyCapslock = new CustomButton();
            this.btnKeyShift = new CustomButton();
            this.btnKeyPeriod = new CustomButton();
            this.btnKeyQ = new CustomButton();
            this.btnKeyCancel = new CustomButton();
            this.btnKey1 = new CustomButton();
            this.btnKeySpace = new CustomButton();
            this.btnKey2 = new CustomButton();
            this.btnKeySlash = new CustomButton();
            this.btnKey3 = new CustomButton();
            this.btnKeyUnderscore = new CustomButton();
            this.btnKey4 = new CustomButton();
            this.btnKeyM = new CustomButton();
            this.btnKey5 = new CustomButton();
            this.btnKeyN = new CustomButton();
            this.btnKey6 = new CustomButton();
            this.btnKeyB = new CustomButton();
            this.btnKey7 = new CustomButton();
            this.btnKeyV = new CustomButton();
            this.btnKey8 = new CustomButton();
            this.btnKeyC = new CustomButton();
            this.btnKey9 = new CustomButton();
            this.btnKeyX = new CustomButton();
            this.btnKeyBackSpace = new CustomButton();
            this.btnKeyZ = new CustomButton();
            this.btnKey0 = new CustomButton();
            this.btnKeyÑ = new CustomButton();
            this.btnKeySColon = new CustomButton();
            this.btnKeyDDot = new CustomButton();
            this.btnKeyClear = new CustomButton();
            this.btnKeyL = new CustomButton();
            this.btnKeyW = new CustomButton();
            this.btnKeyK = new CustomButton();
            this.btnKeyE = new CustomButton();
            this.btnKeyJ = new CustomButton();
            this.btnKeyR = new CustomButton();
            this.btnKeyH = new CustomButton();
            this.btnKeyT = new CustomButton();
            this.btnKeyG = new CustomButton();
            this.btnKeyY = new CustomButton();
            this.btnKeyF = new CustomButton();
            this.btnKeyU = new CustomButton();
            this.btnKeyD = new CustomButton();
            this.btnKeyI = new CustomButton();
            this.btnKeyS = new CustomButton();
            this.btnKeyO = new CustomButton();
            this.btnKeyA = new CustomButton();
            this.btnKeyP = new CustomButton();
            this.lblValue = new CustomLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPassword = new CustomLabel();
            this.pnlKeys.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlKeys
            // 
            this.pnlKeys.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlKeys.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKeys.Controls.Add(this.btnKeyEnter);
            this.pnlKeys.Controls.Add(this.btnPlus);
            this.pnlKeys.Controls.Add(this.button4);
            this.pnlKeys.Controls.Add(this.btnKeyComma);
            this.pnlKeys.Controls.Add(this.btnKeyCapslock);
            this.pnlKeys.Controls.Add(this.btnKeyShift);
            this.pnlKeys.Controls.Add(this.btnKeyPeriod);
            this.pnlKeys.Controls.Add(this.btnKeyQ);
            this.pnlKeys.Controls.Add(this.btnKeyCancel);
            this.pnlKeys.Controls.Add(this.btnKey1);
            this.pnlKeys.Controls.Add(this.btnKeySpace);
            this.pnlKeys.Controls.Add(this.btnKey2);
            this.pnlKeys.Controls.Add(this.btnKeySlash);
            this.pnlKeys.Controls.Add(this.btnKey3);
            this.pnlKeys.Controls.Add(this.btnKeyUnderscore);
            this.pnlKeys.Controls.Add(this.btnKey4);
            this.pnlKeys.Controls.Add(this.btnKeyM);
            this.pnlKeys.Controls.Add(this.btnKey5);
            this.pnlKeys.Controls.Add(this.btnKeyN);
            this.pnlKeys.Controls.Add(this.btnKey6);
            this.pnlKeys.Controls.Add(this.btnKeyB);
            this.pnlKeys.Controls.Add(this.btnKey7);
            this.pnlKeys.Controls.Add(this.btnKeyV);
            this.pnlKeys.Controls.Add(this.btnKey8);
            this.pnlKeys.Controls.Add(this.btnKeyC);
            this.pnlKeys.Controls.Add(this.btnKey9);
            this.pnlKeys.Controls.Add(this.btnKeyX);
            this.pnlKeys.Controls.Add(this.btnKeyBackSpace);
            this.pnlKeys.Controls.Add(this.btnKeyZ);
            this.pnlKeys.Controls.Add(this.btnKey0);
            this.pnlKeys.Controls.Add(this.btnKeyÑ);
            this.pnlKeys.Controls.Add(this.btnKeySColon);
            this.pnlKeys.Controls.Add(this.btnKeyDDot);
            this.pnlKeys.Controls.Add(this.btnKeyClear);
            this.pnlKeys.Controls.Add(this.btnKeyL);
            this.pnlKeys.Controls.Add(this.btnKeyW);
            this.pnlKeys.Controls.Add(this.btnKeyK);
            this.pnlKeys.Controls.Add(this.btnKeyE);
            this.pnlKeys.Controls.Add(this.btnKeyJ);
            this.pnlKeys.Controls.Add(this.btnKeyR);
            this.pnlKeys.Controls.Add(this.btnKeyH);
            this.pnlKeys.Controls.Add(this.btnKeyT);
            this.pnlKeys.Controls.Add(this.btnKeyG);
            this.pnlKeys.Controls.Add(this.btnKeyY);
            this.pnlKeys.Controls.Add(this.btnKeyF);
            this.pnlKeys.Controls.Add(this.btnKeyU);
            this.pnlKeys.Controls.Add(this.btnKeyD);
            this.pnlKeys.Controls.Add(this.btnKeyI);
            this.pnlKeys.Controls.Add(this.btnKeyS);
            this.pnlKeys.Controls.Add(this.btnKeyO);
            this.pnlKeys.Controls.Add(this.btnKeyA);
            this.pnlKeys.Controls.Add(this.btnKeyP);
            this.pnlKeys.Location = new System.Drawing.Point(4, 54);
            this.pnlKeys.Name = "pnlKeys";
            this.pnlKeys.Size = new System.Drawing.Size(790, 239);
            this.pnlKeys.TabIndex = 0;
            // 
            // btnKeyEnter
            // 
            this.btnKeyEnter.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyEnter.Location = new System.Drawing.Point(671, 144);
            this.btnKeyEnter.Name = "btnKeyEnter";
            this.btnKeyEnter.Size = new System.Drawing.Size(113, 89);
            this.btnKeyEnter.TabIndex = 0;
            this.btnKeyEnter.Tag = "Enter";
            this.btnKeyEnter.Text = "Enter";
            this.btnKeyEnter.VisualStyle = Burners.Widgets.ButtonStyle.Action1;
            this.btnKeyEnter.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnPlus
            // 
            this.btnPlus.AltTag = "+";
            this.btnPlus.BackColor = System.Drawing.Color.DarkGray;
            this.btnPlus.BackColor2 = System.Drawing.Color.DimGray;
            this.btnPlus.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPlus.ForeColor = System.Drawing.Color.White;
            this.btnPlus.Location = new System.Drawing.Point(597, 50);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(54, 44);
            this.btnPlus.TabIndex = 45;
            this.btnPlus.Tag = "=";
            this.btnPlus.Text = "+ =";
            this.btnPlus.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // button4
            // 
            this.button4.BackColor = System.Drawing.Color.DarkGray;
            this.button4.BackColor2 = System.Drawing.Color.DimGray;
            this.button4.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.Location = new System.Drawing.Point(654, 50);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(54, 44);
            this.button4.TabIndex = 46;
            this.button4.Tag = "\'";
            this.button4.Text = "\'";
            this.button4.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyComma
            // 
            this.btnKeyComma.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyComma.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyComma.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyComma.ForeColor = System.Drawing.Color.White;
            this.btnKeyComma.Location = new System.Drawing.Point(480, 144);
            this.btnKeyComma.Name = "btnKeyComma";
            this.btnKeyComma.Size = new System.Drawing.Size(54, 44);
            this.btnKeyComma.TabIndex = 49;
            this.btnKeyComma.Tag = ",";
            this.btnKeyComma.Text = ",";
            this.btnKeyComma.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyCapslock
            // 
            this.btnKeyCapslock.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyCapslock.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyCapslock.ButtonType = Burners.Widgets.ButtonType.Toggle;
            this.btnKeyCapslock.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyCapslock.ForeColor = System.Drawing.Color.White;
            this.btnKeyCapslock.Location = new System.Drawing.Point(6, 144);
            this.btnKeyCapslock.Name = "btnKeyCapslock";
            this.btnKeyCapslock.Size = new System.Drawing.Size(72, 44);
            this.btnKeyCapslock.TabIndex = 48;
            this.btnKeyCapslock.Tag = "CapsLock";
            this.btnKeyCapslock.Text = "Caps Lock";
            this.btnKeyCapslock.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyShift
            // 
            this.btnKeyShift.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyShift.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyShift.ButtonType = Burners.Widgets.ButtonType.Toggle;
            this.btnKeyShift.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyShift.ForeColor = System.Drawing.Color.White;
            this.btnKeyShift.Location = new System.Drawing.Point(6, 191);
            this.btnKeyShift.Name = "btnKeyShift";
            this.btnKeyShift.Size = new System.Drawing.Size(111, 44);
            this.btnKeyShift.TabIndex = 48;
            this.btnKeyShift.Tag = "Shift";
            this.btnKeyShift.Text = "Shift";
            this.btnKeyShift.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyPeriod
            // 
            this.btnKeyPeriod.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyPeriod.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyPeriod.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyPeriod.ForeColor = System.Drawing.Color.White;
            this.btnKeyPeriod.Location = new System.Drawing.Point(537, 144);
            this.btnKeyPeriod.Name = "btnKeyPeriod";
            this.btnKeyPeriod.Size = new System.Drawing.Size(54, 44);
            this.btnKeyPeriod.TabIndex = 50;
            this.btnKeyPeriod.Tag = ".";
            this.btnKeyPeriod.Text = ".";
            this.btnKeyPeriod.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyQ
            // 
            this.btnKeyQ.AltTag = "q";
            this.btnKeyQ.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyQ.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyQ.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyQ.ForeColor = System.Drawing.Color.White;
            this.btnKeyQ.Location = new System.Drawing.Point(27, 50);
            this.btnKeyQ.Name = "btnKeyQ";
            this.btnKeyQ.Size = new System.Drawing.Size(54, 44);
            this.btnKeyQ.TabIndex = 15;
            this.btnKeyQ.Tag = "Q";
            this.btnKeyQ.Text = "Q";
            this.btnKeyQ.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyCancel
            // 
            this.btnKeyCancel.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyCancel.Location = new System.Drawing.Point(671, 97);
            this.btnKeyCancel.Name = "btnKeyCancel";
            this.btnKeyCancel.Size = new System.Drawing.Size(113, 44);
            this.btnKeyCancel.TabIndex = 1;
            this.btnKeyCancel.Tag = "Cancel";
            this.btnKeyCancel.Text = "Cancel";
            this.btnKeyCancel.VisualStyle = Burners.Widgets.ButtonStyle.Action2;
            this.btnKeyCancel.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey1
            // 
            this.btnKey1.AltTag = "1";
            this.btnKey1.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey1.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey1.ForeColor = System.Drawing.Color.White;
            this.btnKey1.Location = new System.Drawing.Point(6, 3);
            this.btnKey1.Name = "btnKey1";
            this.btnKey1.Size = new System.Drawing.Size(54, 44);
            this.btnKey1.TabIndex = 2;
            this.btnKey1.Tag = "!";
            this.btnKey1.Text = " 1 !";
            this.btnKey1.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeySpace
            // 
            this.btnKeySpace.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeySpace.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeySpace.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeySpace.ForeColor = System.Drawing.Color.White;
            this.btnKeySpace.Location = new System.Drawing.Point(144, 191);
            this.btnKeySpace.Name = "btnKeySpace";
            this.btnKeySpace.Size = new System.Drawing.Size(522, 44);
            this.btnKeySpace.TabIndex = 45;
            this.btnKeySpace.Tag = " ";
            this.btnKeySpace.Text = "Space";
            this.btnKeySpace.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey2
            // 
            this.btnKey2.AltTag = "2";
            this.btnKey2.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey2.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey2.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey2.ForeColor = System.Drawing.Color.White;
            this.btnKey2.Location = new System.Drawing.Point(63, 3);
            this.btnKey2.Name = "btnKey2";
            this.btnKey2.Size = new System.Drawing.Size(54, 44);
            this.btnKey2.TabIndex = 3;
            this.btnKey2.Tag = "@";
            this.btnKey2.Text = "2 @";
            this.btnKey2.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeySlash
            // 
            this.btnKeySlash.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeySlash.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeySlash.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeySlash.ForeColor = System.Drawing.Color.White;
            this.btnKeySlash.Location = new System.Drawing.Point(711, 50);
            this.btnKeySlash.Name = "btnKeySlash";
            this.btnKeySlash.Size = new System.Drawing.Size(54, 44);
            this.btnKeySlash.TabIndex = 47;
            this.btnKeySlash.Tag = "/";
            this.btnKeySlash.Text = "/";
            this.btnKeySlash.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey3
            // 
            this.btnKey3.AltTag = "3";
            this.btnKey3.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey3.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey3.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey3.ForeColor = System.Drawing.Color.White;
            this.btnKey3.Location = new System.Drawing.Point(120, 3);
            this.btnKey3.Name = "btnKey3";
            this.btnKey3.Size = new System.Drawing.Size(54, 44);
            this.btnKey3.TabIndex = 4;
            this.btnKey3.Tag = "#";
            this.btnKey3.Text = "3 #";
            this.btnKey3.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyUnderscore
            // 
            this.btnKeyUnderscore.AltTag = "-";
            this.btnKeyUnderscore.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyUnderscore.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyUnderscore.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyUnderscore.ForeColor = System.Drawing.Color.White;
            this.btnKeyUnderscore.Location = new System.Drawing.Point(576, 3);
            this.btnKeyUnderscore.Name = "btnKeyUnderscore";
            this.btnKeyUnderscore.Size = new System.Drawing.Size(54, 44);
            this.btnKeyUnderscore.TabIndex = 43;
            this.btnKeyUnderscore.Tag = "_";
            this.btnKeyUnderscore.Text = "- _";
            this.btnKeyUnderscore.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey4
            // 
            this.btnKey4.AltTag = "4";
            this.btnKey4.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey4.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey4.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey4.ForeColor = System.Drawing.Color.White;
            this.btnKey4.Location = new System.Drawing.Point(177, 3);
            this.btnKey4.Name = "btnKey4";
            this.btnKey4.Size = new System.Drawing.Size(54, 44);
            this.btnKey4.TabIndex = 5;
            this.btnKey4.Tag = "$";
            this.btnKey4.Text = "4 $";
            this.btnKey4.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyM
            // 
            this.btnKeyM.AltTag = "m";
            this.btnKeyM.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyM.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyM.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyM.ForeColor = System.Drawing.Color.White;
            this.btnKeyM.Location = new System.Drawing.Point(423, 144);
            this.btnKeyM.Name = "btnKeyM";
            this.btnKeyM.Size = new System.Drawing.Size(54, 44);
            this.btnKeyM.TabIndex = 41;
            this.btnKeyM.Tag = "M";
            this.btnKeyM.Text = "M";
            this.btnKeyM.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey5
            // 
            this.btnKey5.AltTag = "5";
            this.btnKey5.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey5.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey5.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey5.ForeColor = System.Drawing.Color.White;
            this.btnKey5.Location = new System.Drawing.Point(234, 3);
            this.btnKey5.Name = "btnKey5";
            this.btnKey5.Size = new System.Drawing.Size(54, 44);
            this.btnKey5.TabIndex = 6;
            this.btnKey5.Tag = "%";
            this.btnKey5.Text = "5 %";
            this.btnKey5.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyN
            // 
            this.btnKeyN.AltTag = "n";
            this.btnKeyN.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyN.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyN.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyN.ForeColor = System.Drawing.Color.White;
            this.btnKeyN.Location = new System.Drawing.Point(366, 144);
            this.btnKeyN.Name = "btnKeyN";
            this.btnKeyN.Size = new System.Drawing.Size(54, 44);
            this.btnKeyN.TabIndex = 40;
            this.btnKeyN.Tag = "N";
            this.btnKeyN.Text = "N";
            this.btnKeyN.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey6
            // 
            this.btnKey6.AltTag = "6";
            this.btnKey6.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey6.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey6.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey6.ForeColor = System.Drawing.Color.White;
            this.btnKey6.Location = new System.Drawing.Point(291, 3);
            this.btnKey6.Name = "btnKey6";
            this.btnKey6.Size = new System.Drawing.Size(54, 44);
            this.btnKey6.TabIndex = 7;
            this.btnKey6.Tag = "^";
            this.btnKey6.Text = "6 ^";
            this.btnKey6.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyB
            // 
            this.btnKeyB.AltTag = "b";
            this.btnKeyB.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyB.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyB.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyB.ForeColor = System.Drawing.Color.White;
            this.btnKeyB.Location = new System.Drawing.Point(309, 144);
            this.btnKeyB.Name = "btnKeyB";
            this.btnKeyB.Size = new System.Drawing.Size(54, 44);
            this.btnKeyB.TabIndex = 39;
            this.btnKeyB.Tag = "B";
            this.btnKeyB.Text = "B";
            this.btnKeyB.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey7
            // 
            this.btnKey7.AltTag = "7";
            this.btnKey7.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey7.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey7.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey7.ForeColor = System.Drawing.Color.White;
            this.btnKey7.Location = new System.Drawing.Point(348, 3);
            this.btnKey7.Name = "btnKey7";
            this.btnKey7.Size = new System.Drawing.Size(54, 44);
            this.btnKey7.TabIndex = 8;
            this.btnKey7.Tag = "&";
            this.btnKey7.Text = "7 &";
            this.btnKey7.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyV
            // 
            this.btnKeyV.AltTag = "v";
            this.btnKeyV.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyV.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyV.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyV.ForeColor = System.Drawing.Color.White;
            this.btnKeyV.Location = new System.Drawing.Point(252, 144);
            this.btnKeyV.Name = "btnKeyV";
            this.btnKeyV.Size = new System.Drawing.Size(54, 44);
            this.btnKeyV.TabIndex = 38;
            this.btnKeyV.Tag = "V";
            this.btnKeyV.Text = "V";
            this.btnKeyV.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey8
            // 
            this.btnKey8.AltTag = "8";
            this.btnKey8.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey8.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey8.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey8.ForeColor = System.Drawing.Color.White;
            this.btnKey8.Location = new System.Drawing.Point(405, 3);
            this.btnKey8.Name = "btnKey8";
            this.btnKey8.Size = new System.Drawing.Size(54, 44);
            this.btnKey8.TabIndex = 9;
            this.btnKey8.Tag = "*";
            this.btnKey8.Text = "8 *";
            this.btnKey8.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyC
            // 
            this.btnKeyC.AltTag = "c";
            this.btnKeyC.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyC.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyC.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyC.ForeColor = System.Drawing.Color.White;
            this.btnKeyC.Location = new System.Drawing.Point(195, 144);
            this.btnKeyC.Name = "btnKeyC";
            this.btnKeyC.Size = new System.Drawing.Size(54, 44);
            this.btnKeyC.TabIndex = 37;
            this.btnKeyC.Tag = "C";
            this.btnKeyC.Text = "C";
            this.btnKeyC.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey9
            // 
            this.btnKey9.AltTag = "9";
            this.btnKey9.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey9.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey9.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey9.ForeColor = System.Drawing.Color.White;
            this.btnKey9.Location = new System.Drawing.Point(462, 3);
            this.btnKey9.Name = "btnKey9";
            this.btnKey9.Size = new System.Drawing.Size(54, 44);
            this.btnKey9.TabIndex = 10;
            this.btnKey9.Tag = "(";
            this.btnKey9.Text = "9 (";
            this.btnKey9.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyX
            // 
            this.btnKeyX.AltTag = "x";
            this.btnKeyX.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyX.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyX.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyX.ForeColor = System.Drawing.Color.White;
            this.btnKeyX.Location = new System.Drawing.Point(138, 144);
            this.btnKeyX.Name = "btnKeyX";
            this.btnKeyX.Size = new System.Drawing.Size(54, 44);
            this.btnKeyX.TabIndex = 36;
            this.btnKeyX.Tag = "X";
            this.btnKeyX.Text = "X";
            this.btnKeyX.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyBackSpace
            // 
            this.btnKeyBackSpace.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyBackSpace.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyBackSpace.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyBackSpace.ForeColor = System.Drawing.Color.White;
            this.btnKeyBackSpace.Location = new System.Drawing.Point(633, 3);
            this.btnKeyBackSpace.Name = "btnKeyBackSpace";
            this.btnKeyBackSpace.Size = new System.Drawing.Size(94, 44);
            this.btnKeyBackSpace.TabIndex = 44;
            this.btnKeyBackSpace.Tag = "Backspace";
            this.btnKeyBackSpace.Text = "backspace";
            this.btnKeyBackSpace.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyZ
            // 
            this.btnKeyZ.AltTag = "z";
            this.btnKeyZ.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyZ.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyZ.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyZ.ForeColor = System.Drawing.Color.White;
            this.btnKeyZ.Location = new System.Drawing.Point(81, 144);
            this.btnKeyZ.Name = "btnKeyZ";
            this.btnKeyZ.Size = new System.Drawing.Size(54, 44);
            this.btnKeyZ.TabIndex = 35;
            this.btnKeyZ.Tag = "Z";
            this.btnKeyZ.Text = "Z";
            this.btnKeyZ.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKey0
            // 
            this.btnKey0.AltTag = "0";
            this.btnKey0.BackColor = System.Drawing.Color.DarkGray;
            this.btnKey0.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKey0.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKey0.ForeColor = System.Drawing.Color.White;
            this.btnKey0.Location = new System.Drawing.Point(519, 3);
            this.btnKey0.Name = "btnKey0";
            this.btnKey0.Size = new System.Drawing.Size(54, 44);
            this.btnKey0.TabIndex = 11;
            this.btnKey0.Tag = ")";
            this.btnKey0.Text = "0 )";
            this.btnKey0.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyÑ
            // 
            this.btnKeyÑ.AltTag = "ñ";
            this.btnKeyÑ.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyÑ.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyÑ.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyÑ.ForeColor = System.Drawing.Color.White;
            this.btnKeyÑ.Location = new System.Drawing.Point(555, 97);
            this.btnKeyÑ.Name = "btnKeyÑ";
            this.btnKeyÑ.Size = new System.Drawing.Size(54, 44);
            this.btnKeyÑ.TabIndex = 34;
            this.btnKeyÑ.Tag = "Ñ";
            this.btnKeyÑ.Text = "Ñ";
            this.btnKeyÑ.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeySColon
            // 
            this.btnKeySColon.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeySColon.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeySColon.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeySColon.ForeColor = System.Drawing.Color.White;
            this.btnKeySColon.Location = new System.Drawing.Point(594, 144);
            this.btnKeySColon.Name = "btnKeySColon";
            this.btnKeySColon.Size = new System.Drawing.Size(54, 44);
            this.btnKeySColon.TabIndex = 51;
            this.btnKeySColon.Tag = ";";
            this.btnKeySColon.Text = ";";
            this.btnKeySColon.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyDDot
            // 
            this.btnKeyDDot.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyDDot.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyDDot.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyDDot.ForeColor = System.Drawing.Color.White;
            this.btnKeyDDot.Location = new System.Drawing.Point(612, 97);
            this.btnKeyDDot.Name = "btnKeyDDot";
            this.btnKeyDDot.Size = new System.Drawing.Size(54, 44);
            this.btnKeyDDot.TabIndex = 48;
            this.btnKeyDDot.Tag = ":";
            this.btnKeyDDot.Text = ":";
            this.btnKeyDDot.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyClear
            // 
            this.btnKeyClear.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyClear.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyClear.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyClear.ForeColor = System.Drawing.Color.White;
            this.btnKeyClear.Location = new System.Drawing.Point(730, 3);
            this.btnKeyClear.Name = "btnKeyClear";
            this.btnKeyClear.Size = new System.Drawing.Size(54, 44);
            this.btnKeyClear.TabIndex = 45;
            this.btnKeyClear.Tag = "Clear";
            this.btnKeyClear.Text = "Clear";
            this.btnKeyClear.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyL
            // 
            this.btnKeyL.AltTag = "l";
            this.btnKeyL.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyL.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyL.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyL.ForeColor = System.Drawing.Color.White;
            this.btnKeyL.Location = new System.Drawing.Point(498, 97);
            this.btnKeyL.Name = "btnKeyL";
            this.btnKeyL.Size = new System.Drawing.Size(54, 44);
            this.btnKeyL.TabIndex = 33;
            this.btnKeyL.Tag = "L";
            this.btnKeyL.Text = "L";
            this.btnKeyL.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyW
            // 
            this.btnKeyW.AltTag = "w";
            this.btnKeyW.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyW.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyW.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyW.ForeColor = System.Drawing.Color.White;
            this.btnKeyW.Location = new System.Drawing.Point(84, 50);
            this.btnKeyW.Name = "btnKeyW";
            this.btnKeyW.Size = new System.Drawing.Size(54, 44);
            this.btnKeyW.TabIndex = 16;
            this.btnKeyW.Tag = "W";
            this.btnKeyW.Text = "W";
            this.btnKeyW.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyK
            // 
            this.btnKeyK.AltTag = "k";
            this.btnKeyK.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyK.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyK.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyK.ForeColor = System.Drawing.Color.White;
            this.btnKeyK.Location = new System.Drawing.Point(441, 97);
            this.btnKeyK.Name = "btnKeyK";
            this.btnKeyK.Size = new System.Drawing.Size(54, 44);
            this.btnKeyK.TabIndex = 32;
            this.btnKeyK.Tag = "K";
            this.btnKeyK.Text = "K";
            this.btnKeyK.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyE
            // 
            this.btnKeyE.AltTag = "e";
            this.btnKeyE.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyE.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyE.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyE.ForeColor = System.Drawing.Color.White;
            this.btnKeyE.Location = new System.Drawing.Point(141, 50);
            this.btnKeyE.Name = "btnKeyE";
            this.btnKeyE.Size = new System.Drawing.Size(54, 44);
            this.btnKeyE.TabIndex = 17;
            this.btnKeyE.Tag = "E";
            this.btnKeyE.Text = "E";
            this.btnKeyE.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyJ
            // 
            this.btnKeyJ.AltTag = "j";
            this.btnKeyJ.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyJ.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyJ.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyJ.ForeColor = System.Drawing.Color.White;
            this.btnKeyJ.Location = new System.Drawing.Point(384, 97);
            this.btnKeyJ.Name = "btnKeyJ";
            this.btnKeyJ.Size = new System.Drawing.Size(54, 44);
            this.btnKeyJ.TabIndex = 31;
            this.btnKeyJ.Tag = "J";
            this.btnKeyJ.Text = "J";
            this.btnKeyJ.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyR
            // 
            this.btnKeyR.AltTag = "r";
            this.btnKeyR.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyR.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyR.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyR.ForeColor = System.Drawing.Color.White;
            this.btnKeyR.Location = new System.Drawing.Point(198, 50);
            this.btnKeyR.Name = "btnKeyR";
            this.btnKeyR.Size = new System.Drawing.Size(54, 44);
            this.btnKeyR.TabIndex = 18;
            this.btnKeyR.Tag = "R";
            this.btnKeyR.Text = "R";
            this.btnKeyR.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyH
            // 
            this.btnKeyH.AltTag = "h";
            this.btnKeyH.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyH.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyH.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyH.ForeColor = System.Drawing.Color.White;
            this.btnKeyH.Location = new System.Drawing.Point(327, 97);
            this.btnKeyH.Name = "btnKeyH";
            this.btnKeyH.Size = new System.Drawing.Size(54, 44);
            this.btnKeyH.TabIndex = 30;
            this.btnKeyH.Tag = "H";
            this.btnKeyH.Text = "H";
            this.btnKeyH.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyT
            // 
            this.btnKeyT.AltTag = "t";
            this.btnKeyT.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyT.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyT.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyT.ForeColor = System.Drawing.Color.White;
            this.btnKeyT.Location = new System.Drawing.Point(255, 50);
            this.btnKeyT.Name = "btnKeyT";
            this.btnKeyT.Size = new System.Drawing.Size(54, 44);
            this.btnKeyT.TabIndex = 19;
            this.btnKeyT.Tag = "T";
            this.btnKeyT.Text = "T";
            this.btnKeyT.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyG
            // 
            this.btnKeyG.AltTag = "g";
            this.btnKeyG.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyG.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyG.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyG.ForeColor = System.Drawing.Color.White;
            this.btnKeyG.Location = new System.Drawing.Point(270, 97);
            this.btnKeyG.Name = "btnKeyG";
            this.btnKeyG.Size = new System.Drawing.Size(54, 44);
            this.btnKeyG.TabIndex = 29;
            this.btnKeyG.Tag = "G";
            this.btnKeyG.Text = "G";
            this.btnKeyG.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyY
            // 
            this.btnKeyY.AltTag = "y";
            this.btnKeyY.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyY.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyY.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyY.ForeColor = System.Drawing.Color.White;
            this.btnKeyY.Location = new System.Drawing.Point(312, 50);
            this.btnKeyY.Name = "btnKeyY";
            this.btnKeyY.Size = new System.Drawing.Size(54, 44);
            this.btnKeyY.TabIndex = 20;
            this.btnKeyY.Tag = "Y";
            this.btnKeyY.Text = "Y";
            this.btnKeyY.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyF
            // 
            this.btnKeyF.AltTag = "f";
            this.btnKeyF.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyF.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyF.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyF.ForeColor = System.Drawing.Color.White;
            this.btnKeyF.Location = new System.Drawing.Point(213, 97);
            this.btnKeyF.Name = "btnKeyF";
            this.btnKeyF.Size = new System.Drawing.Size(54, 44);
            this.btnKeyF.TabIndex = 28;
            this.btnKeyF.Tag = "F";
            this.btnKeyF.Text = "F";
            this.btnKeyF.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyU
            // 
            this.btnKeyU.AltTag = "u";
            this.btnKeyU.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyU.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyU.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyU.ForeColor = System.Drawing.Color.White;
            this.btnKeyU.Location = new System.Drawing.Point(369, 50);
            this.btnKeyU.Name = "btnKeyU";
            this.btnKeyU.Size = new System.Drawing.Size(54, 44);
            this.btnKeyU.TabIndex = 21;
            this.btnKeyU.Tag = "U";
            this.btnKeyU.Text = "U";
            this.btnKeyU.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyD
            // 
            this.btnKeyD.AltTag = "d";
            this.btnKeyD.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyD.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyD.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyD.ForeColor = System.Drawing.Color.White;
            this.btnKeyD.Location = new System.Drawing.Point(156, 97);
            this.btnKeyD.Name = "btnKeyD";
            this.btnKeyD.Size = new System.Drawing.Size(54, 44);
            this.btnKeyD.TabIndex = 27;
            this.btnKeyD.Tag = "D";
            this.btnKeyD.Text = "D";
            this.btnKeyD.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyI
            // 
            this.btnKeyI.AltTag = "i";
            this.btnKeyI.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyI.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyI.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyI.ForeColor = System.Drawing.Color.White;
            this.btnKeyI.Location = new System.Drawing.Point(426, 50);
            this.btnKeyI.Name = "btnKeyI";
            this.btnKeyI.Size = new System.Drawing.Size(54, 44);
            this.btnKeyI.TabIndex = 22;
            this.btnKeyI.Tag = "I";
            this.btnKeyI.Text = "I";
            this.btnKeyI.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyS
            // 
            this.btnKeyS.AltTag = "s";
            this.btnKeyS.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyS.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyS.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyS.ForeColor = System.Drawing.Color.White;
            this.btnKeyS.Location = new System.Drawing.Point(99, 97);
            this.btnKeyS.Name = "btnKeyS";
            this.btnKeyS.Size = new System.Drawing.Size(54, 44);
            this.btnKeyS.TabIndex = 26;
            this.btnKeyS.Tag = "S";
            this.btnKeyS.Text = "S";
            this.btnKeyS.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyO
            // 
            this.btnKeyO.AltTag = "o";
            this.btnKeyO.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyO.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyO.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyO.ForeColor = System.Drawing.Color.White;
            this.btnKeyO.Location = new System.Drawing.Point(483, 50);
            this.btnKeyO.Name = "btnKeyO";
            this.btnKeyO.Size = new System.Drawing.Size(54, 44);
            this.btnKeyO.TabIndex = 23;
            this.btnKeyO.Tag = "O";
            this.btnKeyO.Text = "O";
            this.btnKeyO.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyA
            // 
            this.btnKeyA.AltTag = "a";
            this.btnKeyA.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyA.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyA.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyA.ForeColor = System.Drawing.Color.White;
            this.btnKeyA.Location = new System.Drawing.Point(42, 97);
            this.btnKeyA.Name = "btnKeyA";
            this.btnKeyA.Size = new System.Drawing.Size(54, 44);
            this.btnKeyA.TabIndex = 25;
            this.btnKeyA.Tag = "A";
            this.btnKeyA.Text = "A";
            this.btnKeyA.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // btnKeyP
            // 
            this.btnKeyP.AltTag = "p";
            this.btnKeyP.BackColor = System.Drawing.Color.DarkGray;
            this.btnKeyP.BackColor2 = System.Drawing.Color.DimGray;
            this.btnKeyP.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnKeyP.ForeColor = System.Drawing.Color.White;
            this.btnKeyP.Location = new System.Drawing.Point(540, 50);
            this.btnKeyP.Name = "btnKeyP";
            this.btnKeyP.Size = new System.Drawing.Size(54, 44);
            this.btnKeyP.TabIndex = 24;
            this.btnKeyP.Tag = "P";
            this.btnKeyP.Text = "P";
            this.btnKeyP.Click += new System.EventHandler(this.btnKey_Click);
            // 
            // lblValue
            // 
            this.lblValue.AutoEllipsis = true;
            this.lblValue.BackColor = System.Drawing.Color.DimGray;
            this.lblValue.BackColor2 = System.Drawing.Color.Black;
            this.lblValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblValue.ContextMenuStrip = this.contextMenuStrip1;
            this.lblValue.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValue.ForeColor = System.Drawing.Color.Lime;
            this.lblValue.Location = new System.Drawing.Point(4, 6);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(790, 45);
            this.lblValue.TabIndex = 9;
            this.lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValue.UseMnemonic = false;
            this.lblValue.TextChanged += new System.EventHandler(this.lblValue_TextChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.ShowImageMargin = false;
            this.contextMenuStrip1.Size = new System.Drawing.Size(88, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(87, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(87, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.BackColor = System.Drawing.Color.DimGray;
            this.lblPassword.BackColor2 = System.Drawing.Color.Black;
            this.lblPassword.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.Color.Lime;
            this.lblPassword.Location = new System.Drawing.Point(4, 5);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(790, 45);
            this.lblPassword.TabIndex = 12;
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPassword.Visible = false;
            // 
            // Keyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(236)))));
            this.ClientSize = new System.Drawing.Size(798, 298);
            this.ControlBox = false;
            this.Controls.Add(this.pnlKeys);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Keyboard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Keyboard";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Keyboard_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Keyboard_KeyDown);
            this.pnlKeys.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
