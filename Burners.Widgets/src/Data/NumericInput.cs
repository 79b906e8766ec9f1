/*
 * Shows a numeric value as a clickable button that paints its own gradient face and, on click,
 * opens a keypad dialog to let the user enter a new value within MinValue and MaxValue. The dialog
 * is hex or decimal depending on Format. The value is held boxed in _value, and its runtime type,
 * not NumericType, decides how StringFormattedValue formats it for OnPaint. Values set from code
 * go through Value, which posts ValueChanged to the UI context captured at construction. Keypad
 * entries are written directly, raising PreviewInputValueUI before and ValueChangedUI after the
 * assignment, and colors come from static fields shared by every instance.
 */
namespace Burners.Widgets.Data {
	using System;
	using System.Threading;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Windows.Forms.Design.Behavior;
	using System.Design;
	using System.Globalization;

	[Designer(typeof(DataDisplayDesigner)), DefaultEvent("ValueChangedUI")]
	public class NumericInput : ButtonBase, IDataInput, IDataDisplay {
		/// <summary>
		/// Static, so one tooltip and one style palette serve every NumericInput; changing them
		/// affects all instances on their next repaint.
		/// </summary>
		private static ToolTip _toolTip = new ToolTip();
		private static WidgetStyle _style = WidgetStyle.Dark;
		private static Color _foreColor = Color.Yellow;
		private static Color _backColor1 = Color.DimGray;
		private static Color _backColor2 = Color.Black;
		private static LinearGradientMode _gradientMode = LinearGradientMode.Vertical;

		/// <summary>
		/// Set to Pushed by mouse down and back to Normal by mouse up; OnPaint uses it to pick how
		/// the face is drawn.
		/// </summary>
		private ButtonState _state;

		/// <summary>
		/// Boxed current value; it starts as an int 0 even though NumericType defaults to Double,
		/// so its runtime type can differ from _type until a keypad entry or a Value assignment
		/// replaces it.
		/// </summary>
		private object _value = 0;
		private string _format = "0.0#";

		private string _sourcePath = string.Empty;

		private bool _highlight;
		/// <summary>
		/// _highlight is the public Highlight flag that turns the border red, while _hl tracks
		/// mouse hover and reverses the gradient direction.
		/// </summary>
		private bool _hl;

		private NumericType _type = NumericType.Double;
		/// <summary>
		/// Limits are kept as strings and converted to the needed numeric type only when the keypad
		/// opens in OnClick.
		/// </summary>
		private string _minValue = "0";
		private string _maxValue = "100";

		private SynchronizationContext _uiCtx;

		#region >> Custom Type & Style Attributes <<
        [DefaultValue("0.0#")]
		public string Format {
			get { return _format; }
			set {
				_format = value;
				// Selecting the hex format forces an integer type: a floating or 64-bit type
				// becomes UInteger and the current value is reparsed as uint, e.g. an int 0
				// becomes uint 0, so StringFormattedValue formats a uint with "X". Short, UShort,
				// Integer and UInteger keep their type.
				if (_format == "X") {
					if (_type == NumericType.Single ||
						_type == NumericType.Double ||
						_type == NumericType.Long ||
						_type == NumericType.ULong ) {
						_type = NumericType.UInteger;
						_value = uint.Parse(_value.ToString(), CultureInfo.InvariantCulture);
					}
				}
				Invalidate();
			}
        }

        [DefaultValue(10f)]
		public float FontSize {
			get { return Font.Size; }
			// Rebuilds the font as Tahoma, keeping the current style; FontStyle below does the
			// same while keeping the size.
			set { Font = new Font("Tahoma", value, Font.Style, GraphicsUnit.Point); }
		}

        [DefaultValue(typeof(FontStyle), "Regular")]
		public FontStyle FontStyle {
			get { return Font.Style; }
			set { Font = new Font("Tahoma", Font.Size, value, GraphicsUnit.Point); }
		}

        [DefaultValue(typeof(NumericType), "Double")]
		public NumericType NumericType {
			get { return _type; }
			// Changing the type neither converts _value nor repaints; it only decides which keypad
			// OnClick opens.
			set { _type = value; }
		}

        [DefaultValue("0")]
		public string MinValue {
			get { return _minValue; }
			set { 
				double limitCheck;
				// A limit that does not parse as a double in the invariant culture, such as "abc",
				// is silently dropped and the previous limit stays.
				if (double.TryParse(value, 
						NumberStyles.Any, 
						CultureInfo.InvariantCulture, 
						out limitCheck)) {
					_minValue = value;
				}
			}
		}

        [DefaultValue("100")]
		public string MaxValue {
			get { return _maxValue; }
			set { 
				double limitCheck;
				if (double.TryParse(value, 
						NumberStyles.Any, 
						CultureInfo.InvariantCulture, 
						out limitCheck)) {
					_maxValue = value;
				}
			}
		}

		private string StringFormattedValue {
			get {
				// Each numeric type is unboxed to its exact type so the format string applies,
				// e.g. "0.0#" turns 2.5 into "2.5", 3 into "3.0" and 2.456 into "2.46"; display
				// uses the current culture while limits are read in the invariant one.
				if (_value is double) {
					return ((double)_value).ToString(_format, CultureInfo.CurrentCulture);
				} else if (_value is int) {
					return ((int)_value).ToString(_format, CultureInfo.CurrentCulture);
				} else if (_value is uint) {
					return ((uint)_value).ToString(_format, CultureInfo.CurrentCulture);
				} else if (_value is short) {
					return ((short)_value).ToString(_format, CultureInfo.CurrentCulture);
				} else if (_value is ushort) {
					return ((ushort)_value).ToString(_format, CultureInfo.CurrentCulture);
				} else if (_value is float) {
					return ((float)_value).ToString(_format, CultureInfo.CurrentCulture);
				} else if (_value is long) {
					return ((long)_value).ToString(_format, CultureInfo.CurrentCulture);
				} else if (_value is ulong) {
					return ((ulong)_value).ToString(_format, CultureInfo.CurrentCulture);
				} else {
					// Any other type falls back to its plain ToString, without the format.
					return _value.ToString();
				}
			}
		}

        [DefaultValue(false)]
		public bool Highlight {
			get { return _highlight; }
			set { 
				_highlight = value;
				Invalidate();
			}
		}

		[ DefaultValue(WidgetStyle.Dark) ]
		public static WidgetStyle VisualStyle {
			get { return _style; }
			// Only the shared static fields change and no instance is invalidated, so visible
			// controls pick up the new palette when they next repaint.
			set {
				_style = value;
				switch (_style) {
					case WidgetStyle.Dark:
						_foreColor = Color.Yellow;
						_backColor1 = Color.DimGray;
						_backColor2 = Color.Black;
						_gradientMode = LinearGradientMode.Vertical;
						break;
					case WidgetStyle.Half:
						_foreColor = Color.White;
						_backColor1 = Color.Green;
						_backColor2 = Color.DarkGreen;
						_gradientMode = LinearGradientMode.Vertical;
						break;
					case WidgetStyle.Light:
						_foreColor = Color.Black;
						_backColor1 = Color.Gainsboro;
						_backColor2 = Color.LightGray;
						_gradientMode = LinearGradientMode.ForwardDiagonal;
						break;
				}
			}
		}

		public static Color StyleForeColor {
			get { return _foreColor; }
		}

		public static Color StyleBackColor {
			get { return _backColor2; }
		}
        #endregion

        #region << Constructor >>
        public NumericInput() {
			// Turned off so a second quick click is not interpreted as a DoubleClick.
			SetStyle(ControlStyles.StandardDoubleClick, false);
			SetStyle(ControlStyles.UserPaint | 
				 	ControlStyles.AllPaintingInWmPaint | 
					ControlStyles.DoubleBuffer, true);

			Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point);
			// Runs the Format setter so the hex rule and a repaint apply to the starting format.
			Format = _format;
			Size = new Size(80, 30);
			Cursor = Cursors.Hand;

			// ValueChanged is later posted to the context current on the constructing thread, so
			// the control should be created on the UI thread.
			_uiCtx = SynchronizationContext.Current;
		}
        #endregion

		protected override void OnMouseDown(MouseEventArgs mevent) {
			base.OnMouseDown(mevent);

			_state = ButtonState.Pushed;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs mevent) {
			base.OnMouseUp(mevent);

			_state = ButtonState.Normal;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) {
			Brush fillBrush = null;
			Rectangle rect = ClientRectangle;
			// LinearGradientBrush cannot be built from an empty rectangle, so painting stops early
			// for a zero-sized client area.
			if (rect.Width <= 0 || rect.Height <= 0) {
				return;
			}
			Color bc1 = _backColor1;
			Color bc2 = _backColor2;
			Color fc = _foreColor;
			// HasChange inverts the palette: the text takes the first back color and the face
			// becomes a flat fill of the fore color.
			if (_hasChange) {
				fc = _backColor1;
				bc1 = _foreColor;
				bc2 = bc1;
			}

			// A disabled control always paints flat, whatever the mouse state.
			switch (Enabled ? _state : ButtonState.Flat) {
				case ButtonState.Normal:
					// Hovering swaps the gradient ends.
					if (_hl) {
						fillBrush = new LinearGradientBrush(rect, bc2, bc1, _gradientMode);
					}
					else {
						fillBrush = new LinearGradientBrush(rect, bc1, bc2, _gradientMode);
					}

					e.Graphics.FillRectangle(fillBrush, rect);
					// The border is red when Highlight is set; the white top-left lines and darker
					// bottom-right lines form a raised bevel, and the outer shadow lines are also
					// red when highlighted.
					using (Pen p = new Pen(_highlight ? Color.Red : bc2, 1.0f)) {
						e.Graphics.DrawRectangle(p, rect);
						p.Color = Color.White;
						e.Graphics.DrawLine(p, rect.X + 1, rect.Y + 1, rect.X + 1, rect.Bottom - 2);
						e.Graphics.DrawLine(p, rect.X + 1, rect.Y + 1, rect.Right - 2, rect.Y + 1);
						p.Color = _backColor1;
						e.Graphics.DrawLine(p, rect.X + 2, rect.Bottom - 2, rect.Right - 2, rect.Bottom - 2);
						e.Graphics.DrawLine(p, rect.Right - 2, rect.Y + 2, rect.Right - 2, rect.Bottom - 2);

						// .. shadows
						p.Color = _highlight ? Color.Red : Color.Black;
						e.Graphics.DrawLine(p, rect.X, rect.Bottom - 1, rect.Right - 1, rect.Bottom - 1);
						e.Graphics.DrawLine(p, rect.Right - 1, rect.Y, rect.Right - 1, rect.Bottom - 1);
					}

					if (Focused) {
						// The focus cue is drawn 3 pixels inside the edge; only this local rect
						// shrinks, and the text still uses the full ClientRectangle.
						rect.Inflate(-3, -3);
						ControlPaint.DrawFocusRectangle(e.Graphics, rect, Color.WhiteSmoke, Color.Transparent);
					}
					break;
				case ButtonState.Flat:
					fillBrush = new SolidBrush(bc2);
					e.Graphics.FillRectangle(fillBrush, rect);
					break;
				case ButtonState.Pushed:
				case ButtonState.Checked:
					fillBrush = new SolidBrush(bc2);
					e.Graphics.FillRectangle(fillBrush, this.ClientRectangle);
					ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, Border3DStyle.Sunken);
					break;
			}

			fillBrush.Dispose();

			StringFormat sf = new StringFormat();

			// Maps the nine TextAlign values onto horizontal Alignment and vertical LineAlignment.
			switch (TextAlign) {
				case ContentAlignment.TopLeft:
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopCenter:
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopRight:
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.MiddleLeft:
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.MiddleCenter:
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.MiddleRight:
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.BottomLeft:
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.BottomCenter:
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Far;
					break;
				case ContentAlignment.BottomRight:
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Far;
					break;
			}
			Brush brush = new SolidBrush(fc);
			try {
				e.Graphics.DrawString(StringFormattedValue, Font, brush, ClientRectangle, sf);
			}
			finally {
				if (brush != null) {
					brush.Dispose();
				}
			}
		}

		protected override void OnClick(EventArgs e) {
			base.OnClick(e);

			// With ManualInputUI set, Click handlers still run but no keypad opens.
			if (_manualInputUI) {
				return;
			}

			if (_format == "X") {
				HexKeypadResult hkp = HexKeypad.CaptureValue(Convert.ToUInt32(_minValue), Convert.ToUInt32(_maxValue), Text);
				if (hkp.DialogResult == DialogResult.OK) {
					if (_previewInputValueUI != null) {
						// Preview handlers run before _value changes, so Value still returns the
						// old number while the event args carry the proposed one.
						_previewInputValueUI.Invoke(this, new PreviewInputValueUIEventArgs(hkp.Value));
					}
					// Keypad input writes _value directly instead of going through Value, so
					// ValueChanged is not raised; ValueChangedUI is the notification for user
					// edits and is raised synchronously.
					_value = hkp.Value;
					Invalidate();
					if (_valueChangedUI != null) {
						_valueChangedUI.Invoke(this, EventArgs.Empty);
					}
				}
			}
			else {

				// Starts from the current value; only an OK dialog result replaces it below.
				object newValue = _value;
				KeypadResult kp = null;
				switch (_type) {
					case NumericType.Short:
						kp = Keypad.CaptureInteger(Convert.ToInt32(_minValue), Convert.ToInt32(_maxValue), Text);
						if (kp.DialogResult == DialogResult.OK) {
							newValue = kp.ShortValue;
						}
						break;
					case NumericType.UShort:
						kp = Keypad.CaptureInteger(Convert.ToInt32(_minValue), Convert.ToInt32(_maxValue), Text);
						if (kp.DialogResult == DialogResult.OK) {
							newValue = kp.UShortValue;
						}
						break;
					case NumericType.Integer:
						// Only the Integer, Long and Double branches pass the current value to the
						// keypad.
						kp = Keypad.CaptureInteger(Convert.ToInt32(_minValue), Convert.ToInt32(_maxValue), IntValue, Text);
						if (kp.DialogResult == DialogResult.OK) {
							newValue = kp.IntValue;
						}
						break;
					case NumericType.UInteger:
						kp = Keypad.CaptureInteger(Convert.ToInt32(_minValue), Convert.ToInt32(_maxValue), Text);
						if (kp.DialogResult == DialogResult.OK) {
							newValue = kp.IntValue;
						}
						break;
					case NumericType.Long:
						kp = Keypad.CaptureLong(Convert.ToInt64(_minValue), Convert.ToInt64(_maxValue), LongValue, Text);
						if (kp.DialogResult == DialogResult.OK) {
							newValue = kp.LongValue;
						}
						break;
					case NumericType.Single:
						// Single and double limits parse with the invariant culture here, as the
						// limit setters checked them with the invariant culture.
						kp = Keypad.CaptureDouble(Convert.ToSingle(_minValue, CultureInfo.InvariantCulture), Convert.ToSingle(_maxValue, CultureInfo.InvariantCulture), Text);
						if (kp.DialogResult == DialogResult.OK) {
							newValue = kp.SingleValue;
						}
						break;
					case NumericType.Double:
						kp = Keypad.CaptureDouble(Convert.ToDouble(_minValue, CultureInfo.InvariantCulture), Convert.ToDouble(_maxValue, CultureInfo.InvariantCulture), DoubleValue, Text);
						if (kp.DialogResult == DialogResult.OK) {
							newValue = kp.DoubleValue;
						}
						break;
				}

				// kp stays null for a NumericType none of the cases handle, so nothing changes and
				// no event fires.
				if (kp != null && kp.DialogResult == DialogResult.OK) {
					if (_previewInputValueUI != null) {
						_previewInputValueUI.Invoke(this, new PreviewInputValueUIEventArgs(newValue));
					}
					_value = newValue;
					Invalidate();
					if (_valueChangedUI != null) {
						_valueChangedUI.Invoke(this, EventArgs.Empty);
					}
				}

			}
		}

		protected override void OnMouseEnter(EventArgs e) {
			// The data source path is shown as a tooltip only if Shift is held as the pointer
			// enters.
			if (ModifierKeys == Keys.Shift) {
				_toolTip.Show(_sourcePath, this);
			}
			_hl = true;
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e) {
			// Clearing _hl returns the gradient to its normal direction on the next paint.
			_toolTip.Hide(this);
			_hl = false;
			base.OnMouseLeave(e);
		}

		#region >> IDataDisplay, IDataInput <<
		private event EventHandler _valueChanged;
		public event EventHandler ValueChanged { 
			add { 
				_valueChanged += value;
			}
			remove { 
				_valueChanged -= value;
			}
		}

        [DefaultValue(0)]
		public object Value {
			get { return _value; }
			set {
				// Equals on the boxed value is type-sensitive: an int 5 and a double 5.0 are not
				// equal, so assigning the same number as another type still replaces _value.
				if (_value.Equals(value)) {
					return;
				}

				// Only these eight numeric types are accepted; null or any other object, such as a
				// string, is ignored without error.
				if (value is double ||
					value is int ||
					value is uint ||
					value is short ||
					value is ushort ||
					value is float ||
					value is long ||
					value is ulong) {
					_value = value;
					Invalidate();

					if (_valueChanged != null) {
						try {
							// Handlers run later on the context captured in the constructor; if
							// posting fails, for instance because no context was captured, the
							// exception is swallowed and no event is raised.
							_uiCtx.Post(delegate { _valueChanged(this, EventArgs.Empty); }, this);
						}
						catch (Exception) { /* no-op */ }
					}
				}
			}
		}

		public double DoubleValue {
			get {
				if (_value is double) {
					return (double)_value;
				} else {
					return Convert.ToDouble(_value);
				}
			}
		}

		public int IntValue {
			get {
				if (_value is int) {
					return (int)_value;
				} else {
					// Convert.ToInt32 rounds a double to the nearest integer with ties to even, so
					// 2.5 gives 2 and 3.5 gives 4; values outside the int range throw
					// OverflowException.
					return Convert.ToInt32(_value);
				}
			}
		}

		public long LongValue {
			get {
				if (_value is long) {
					return (long)_value;
				} else {
					return Convert.ToInt64(_value);
				}
			}
		}

		public short ShortValue {
			get {
				if (_value is short) {
					return (short)_value;
				} else {
					return Convert.ToInt16(_value);
				}
			}
		}

		public ushort UShortValue {
			get {
				if (_value is ushort) {
					return (ushort)_value;
				} else {
					return Convert.ToUInt16(_value);
				}
			}
        }

        public float SingleValue {
            get {
                // Unlike the other accessors, this one always converts, even when the value is
                // already a float.
                return Convert.ToSingle(_value);
            }
        }

        [DefaultValue("")]
        public string DataSourcePath {
            get {
                return _sourcePath;
            }
            set {
                _sourcePath = value;
            }
        }

        public bool HasChildren {
            get {
                return false;
            }
        }

        private event PreviewInputValueUIEventHandler _previewInputValueUI;
        [Browsable(false), Description("Occurs before value is changed by user interface (Keypad dialog)")]
        public event PreviewInputValueUIEventHandler PreviewInputValueUI {
            add {
                _previewInputValueUI += value;
            }
            remove {
                _previewInputValueUI -= value;
            }
        }

        private event EventHandler _valueChangedUI;
        [Description("Occurs after value was changed by user interface (Keypad dialog)")]
        public event EventHandler ValueChangedUI {
            add {
                _valueChangedUI += value;
            }
            remove {
                _valueChangedUI -= value;
            }
        }
        #endregion

        [Description("False to show Keypad dialog on Click, otherwise True")]
        [DefaultValue(false)]
        public bool ManualInputUI {
            get { return _manualInputUI; }
            set { _manualInputUI = value; }
        }
        private bool _manualInputUI;

        [DefaultValue(false)]
		public bool HasChange {
			get { return _hasChange; }
			set { 
				_hasChange = value;
				Invalidate();
			}
        }
        private bool _hasChange;
    }
}
