/*
 * Read-only control that shows a string value centred in ForeColor over a gradient background. The
 * colours, the gradient direction and the border come from the static VisualStyle, so one setting
 * applies to every StringDisplay at its next paint. Values arrive through the typed Value or
 * through the IDataDisplay one, which turns any object into its text. Only a change posts
 * ValueChanged to the context captured in the constructor. Holding only Shift while the pointer
 * enters shows DataSourcePath in a shared tooltip.
 */
namespace Burners.Widgets.Data {
	using System;
	using System.Threading;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Read-only text field for data-source values. The value is shown as it is, in ForeColor,
	/// over the shared style background.
	/// </summary>
	[Designer(typeof(DataDisplayDesigner)), DefaultEvent("ValueChanged")]
	public class StringDisplay : Control, IDataDisplay {
		/// <summary>
		/// Static fields: the tooltip and the theme are shared by every StringDisplay.
		/// </summary>
		private static ToolTip _toolTip = new ToolTip();
		private static WidgetStyle _style = WidgetStyle.Dark;
		private static Color _backColor1 = Color.FromArgb(70, 70, 70);
		private static Color _backColor2 = Color.Black;
		private static LinearGradientMode _gradientMode = LinearGradientMode.Vertical;

		private string _value = string.Empty;
		private string _sourcePath = string.Empty;
		private SynchronizationContext _uiCtx;

		#region >> Custom Style Attributes <<
		/// <summary>
		/// Setting the style loads its two gradient colours and direction; a value outside the
		/// three cases keeps the previous colours. No repaint is requested.
		/// </summary>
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

		public StringDisplay() {
			SetStyle(ControlStyles.UserPaint |
					 ControlStyles.AllPaintingInWmPaint |
					 ControlStyles.DoubleBuffer, true);

			Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point);
			ForeColor = Color.Lime;
			Size = new Size(90, 28);
			// Set on the base property; the new TabStop hides it.
			base.TabStop = false;
			_uiCtx = SynchronizationContext.Current;
		}

		protected override void OnPaint(PaintEventArgs e) {
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			using (Brush brush = new SolidBrush(ForeColor)) {
				e.Graphics.DrawString(_value, Font, brush, ClientRectangle, sf);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent) {
			Rectangle r = ClientRectangle;
			// An empty rectangle is skipped, because building a LinearGradientBrush from it would
			// throw.
			if (r.Width <= 0 || r.Height <= 0) {
				return;
			}
			using (LinearGradientBrush b = new LinearGradientBrush(r, _backColor1, _backColor2, _gradientMode)) {
				pevent.Graphics.FillRectangle(b, r);
			}
			// Dark gets a sunken 3D edge; the other styles get a flat silver line.
			if (_style == WidgetStyle.Dark) {
				ControlPaint.DrawBorder3D(pevent.Graphics, r, Border3DStyle.SunkenOuter);
			} else {
				ControlPaint.DrawBorder(pevent.Graphics, r, Color.Silver, ButtonBorderStyle.Solid);
			}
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
		public event EventHandler ValueChanged;

		object IDataDisplay.Value {
			get { return Value; }
			// Null becomes an empty string, and other objects become their ToString text, so 3.5
			// is shown as written in the current culture.
			set { Value = value == null ? string.Empty : value.ToString(); }
		}

		[DefaultValue("")]
		public string Value {
			get { return _value; }
			set {
				// Equal text returns before the repaint and the event.
				if (string.Equals(_value, value)) {
					return;
				}
				// Null is stored as empty, so painting never gets a null string.
				_value = value ?? string.Empty;
				Invalidate();

				if (ValueChanged != null) {
					try {
						// Posted rather than raised, so handlers run on the thread that built the
						// control; any exception from Post is swallowed.
						_uiCtx.Post(delegate { ValueChanged(this, EventArgs.Empty); }, this);
					}
					catch (Exception) { /* no-op */ }
				}
			}
		}

		[DefaultValue("")]
		public string DataSourcePath {
			get { return _sourcePath; }
			set { _sourcePath = value; }
		}
		#endregion
	}
}
