namespace Burners.Widgets.Data {
	using System;
	using System.Threading;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Globalization;

	/// <summary>
	/// Read-only numeric field for data-source values. The number is written with Format in
	/// NumberColor. With Smooth on, the shown number follows the values through a first-order
	/// low-pass filter with the shared Alpha: shown += Alpha * (value - shown). Value always gives
	/// back the last value set; Text holds what is shown.
	/// </summary>
	[Designer(typeof(DataDisplayDesigner)), DefaultEvent("ValueChanged")]
	public class NumericDisplay : Control, IDataDisplay {
		/// <summary>
		/// These fields are static, so the theme, the filter and the tooltip are shared by every
		/// NumericDisplay.
		/// </summary>
		private static ToolTip _toolTip = new ToolTip();
		private static WidgetStyle _style = WidgetStyle.Dark;
		private static Color _backColor1 = Color.FromArgb(70, 70, 70);
		private static Color _backColor2 = Color.Black;
		private static LinearGradientMode _gradientMode = LinearGradientMode.Vertical;
		private static double _alpha = 1.0;

		private object _value = 0;
		private double _shown;
		private bool _hasShown;
		private bool _smooth = true;
		private string _format = "0.0#";
		private Color _numberColor = Color.Lime;
		private string _sourcePath = string.Empty;
		private SynchronizationContext _uiCtx;

		#region >> Custom Style Attributes <<
		[DefaultValue(WidgetStyle.Dark)]
		public static WidgetStyle VisualStyle {
			get { return _style; }
			set {
				_style = value;
				switch (_style) {
					case WidgetStyle.Dark:
						_backColor1 = Color.FromArgb(70, 70, 70);
						_backColor2 = Color.Black;
						_gradientMode = LinearGradientMode.Vertical;
						break;
					case WidgetStyle.Half:
						_backColor1 = Color.Gray;
						_backColor2 = Color.DimGray;
						_gradientMode = LinearGradientMode.Vertical;
						break;
					case WidgetStyle.Light:
						_backColor1 = Color.White;
						_backColor2 = Color.FromArgb(235, 235, 255);
						_gradientMode = LinearGradientMode.ForwardDiagonal;
						break;
				}
			}
		}

		/// <summary>
		/// Weight of a new value in the smoothing filter, 0 to 1. 1 shows every value as it comes.
		/// </summary>
		public static double Alpha {
			get { return _alpha; }
			set { _alpha = value; }
		}

		[DefaultValue(true)]
		public bool Smooth {
			get { return _smooth; }
			set { _smooth = value; }
		}

		[DefaultValue("0.0#")]
		public string Format {
			get { return _format; }
			set {
				_format = value;
				ShowValue();
			}
		}

		[DefaultValue(typeof(Color), "Lime")]
		public Color NumberColor {
			get { return _numberColor; }
			set {
				_numberColor = value;
				Invalidate();
			}
		}

		[DefaultValue(12f)]
		public float FontSize {
			get { return Font.Size; }
			set { Font = new Font("Tahoma", value, Font.Style, GraphicsUnit.Point); }
		}

		[DefaultValue(typeof(FontStyle), "Regular")]
		public FontStyle FontStyle {
			get { return Font.Style; }
			set { Font = new Font("Tahoma", Font.Size, value, GraphicsUnit.Point); }
		}
		#endregion

		#region << Constructor >>
		public NumericDisplay() {
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.DoubleBuffer, true);

			Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point);
			Size = new Size(80, 28);
			base.TabStop = false;
			_uiCtx = SynchronizationContext.Current;
			FilterValue();
			ShowValue();
		}
		#endregion

		/// <summary>
		/// Moves the shown number toward the value. The first value, or any value while Smooth is
		/// off, is shown as it is. Runs on every set, also of an equal value, so periodic updates
		/// of a steady value bring the shown number to it.
		/// </summary>
		private void FilterValue() {
			if (!(_value is IConvertible) || _value is string || _value is bool) {
				return;
			}
			double v = Convert.ToDouble(_value, CultureInfo.InvariantCulture);
			if (_smooth && _hasShown && !double.IsNaN(_shown)) {
				_shown += _alpha * (v - _shown);
			} else {
				_shown = v;
			}
			_hasShown = true;
		}

		/// <summary>
		/// Writes the shown number with Format (non-numeric values as their text). Text is set on
		/// the control's thread.
		/// </summary>
		private void ShowValue() {
			string text;
			if (_hasShown && _value is IConvertible && !(_value is string) && !(_value is bool)) {
				text = _shown.ToString(_format, CultureInfo.CurrentCulture);
			} else {
				text = _value == null ? string.Empty : _value.ToString();
			}

			if (InvokeRequired) {
				BeginInvoke(new MethodInvoker(delegate { base.Text = text; }));
			} else {
				base.Text = text;
			}
		}

		/// <summary>
		/// The value as shown. A text set from outside (the designer's placeholder name) is not kept.
		/// </summary>
		public override string Text {
			get { return base.Text; }
			set { }
		}

		protected override void OnPaint(PaintEventArgs e) {
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Far;
			sf.LineAlignment = StringAlignment.Center;

			if (Enabled) {
				using (Brush brush = new SolidBrush(_numberColor)) {
					e.Graphics.DrawString(Text, Font, brush, ClientRectangle, sf);
				}
			} else {
				ControlPaint.DrawStringDisabled(e.Graphics, Text, Font, _backColor1, ClientRectangle, sf);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent) {
			Rectangle r = ClientRectangle;
			if (r.Width <= 0 || r.Height <= 0) {
				return;
			}
			using (LinearGradientBrush b = new LinearGradientBrush(r, _backColor1, _backColor2, _gradientMode)) {
				pevent.Graphics.FillRectangle(b, r);
			}

			if (_style == WidgetStyle.Dark) {
				ControlPaint.DrawBorder3D(pevent.Graphics, r, Border3DStyle.SunkenOuter);
			} else {
				ControlPaint.DrawBorder(pevent.Graphics, r, Color.Silver, ButtonBorderStyle.Solid);
			}
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e) {
			if (ModifierKeys == Keys.Shift) {
				_toolTip.Show(_sourcePath, this);
			}
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e) {
			_toolTip.Hide(this);
			base.OnMouseLeave(e);
		}

		#region >> IDataDisplay <<
		private event EventHandler _valueChanged;
		public event EventHandler ValueChanged {
			add { _valueChanged += value; }
			remove { _valueChanged -= value; }
		}

		[DefaultValue(0)]
		public object Value {
			get { return _value; }
			set {
				bool changed = !Equals(_value, value);
				_value = value;
				FilterValue();
				ShowValue();
				if (!changed) {
					return;
				}

				if (_valueChanged != null) {
					try {
						_uiCtx.Post(delegate { _valueChanged(this, EventArgs.Empty); }, this);
					}
					catch (Exception) { /* no-op */ }
				}
			}
		}

		public double DoubleValue {
			get { return Convert.ToDouble(_value); }
		}

		public int IntValue {
			get { return Convert.ToInt32(_value); }
		}

		public short ShortValue {
			get { return Convert.ToInt16(_value); }
		}

		public ushort UShortValue {
			get { return Convert.ToUInt16(_value); }
		}

		public float SingleValue {
			get { return Convert.ToSingle(_value); }
		}

		[DefaultValue("")]
		public string DataSourcePath {
			get { return _sourcePath; }
			set { _sourcePath = value; }
		}
		#endregion

		[DefaultValue(false)]
		public new bool TabStop {
			get { return base.TabStop; }
		}
	}
}
