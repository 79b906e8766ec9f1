/*
 * Switch control that paints its own face, with the caption on the left and a rounded track and
 * round knob on the right. A user click goes through OnClick, which raises PreviewInputValueUI
 * with the flipped state, stores it and then raises ValueChangedUI. Sets through Value instead
 * post ValueChanged to the synchronization context captured in the constructor. HasChange swaps
 * the foreground and background colours taken from NumericInput, and ManualInputUI makes clicks
 * leave the state alone. Holding only Shift while the pointer enters shows DataSourcePath in a
 * tooltip.
 */
namespace Burners.Widgets.Data {
	using System;
	using System.Threading;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// On/off switch: Text on the left, a sliding switch on the right. A click flips Value,
	/// raising PreviewInputValueUI before and ValueChangedUI after the change. Colours follow the
	/// input style of NumericInput.
	/// </summary>
	[Designer(typeof(DataDisplayDesigner)), DefaultEvent("ValueChangedUI")]
	public class BooleanSwitch : ButtonBase, IDataInput {
		/// <summary>
		/// Static, so one tooltip serves every BooleanSwitch; leaving a control hides it for that
		/// control.
		/// </summary>
		private static ToolTip _toolTip = new ToolTip();

		private bool _value;
		private string _sourcePath = string.Empty;
		private bool _manualInputUI;
		private bool _hasChange;
		/// <summary>
		/// Read on the constructing thread so that ValueChanged handlers later run there; it is
		/// null if that thread had no context.
		/// </summary>
		private SynchronizationContext _uiCtx;

		public BooleanSwitch() {
			// With this off, each of two quick clicks raises Click and flips the state, instead of
			// the second one becoming a double click.
			SetStyle(ControlStyles.StandardDoubleClick, false);
			SetStyle(ControlStyles.UserPaint |
					ControlStyles.AllPaintingInWmPaint |
					ControlStyles.DoubleBuffer, true);
			Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point);
			Size = new Size(110, 30);
			Cursor = Cursors.Hand;
			_uiCtx = SynchronizationContext.Current;
		}

		[DefaultValue(10f)]
		public float FontSize {
			get { return Font.Size; }
			set { Font = new Font("Tahoma", value, Font.Style, GraphicsUnit.Point); }
		}

		[DefaultValue(typeof(FontStyle), "Regular")]
		public FontStyle FontStyle {
			get { return Font.Style; }
			set { Font = new Font("Tahoma", Font.Size, value, GraphicsUnit.Point); }
		}

		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			// The click is still passed to base.OnClick, but the state is left for the handlers to
			// change.
			if (_manualInputUI) {
				return;
			}

			// Preview handlers see the state about to be applied; the flip goes ahead whatever
			// they do, since the event args are not read back.
			bool newValue = !_value;
			if (PreviewInputValueUI != null) {
				PreviewInputValueUI(this, new PreviewInputValueUIEventArgs(newValue));
			}
			// The field is written rather than Value, so a click never raises ValueChanged.
			_value = newValue;
			Invalidate();
			if (ValueChangedUI != null) {
				ValueChangedUI(this, EventArgs.Empty);
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			Rectangle rect = ClientRectangle;
			if (rect.Width <= 0 || rect.Height <= 0) {
				return;
			}
			Color back = _hasChange ? NumericInput.StyleForeColor : NumericInput.StyleBackColor;
			Color fore = _hasChange ? NumericInput.StyleBackColor : NumericInput.StyleForeColor;
			using (Brush b = new SolidBrush(back)) {
				e.Graphics.FillRectangle(b, rect);
			}
			ControlPaint.DrawBorder3D(e.Graphics, rect, Border3DStyle.RaisedInner);

			// The switch: a rounded track twice as wide as high, the knob at the right when on.
			int h = Math.Max(8, rect.Height / 2);
			Rectangle track = new Rectangle(rect.Right - 2 * h - 6, (rect.Height - h) / 2, 2 * h, h);
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using (GraphicsPath path = new GraphicsPath()) {
				// The two half circles of diameter h, from 90 to 270 and from 270 to 90 degrees,
				// join into a pill shape.
				path.AddArc(track.X, track.Y, h, h, 90, 180);
				path.AddArc(track.Right - h, track.Y, h, h, 270, 180);
				path.CloseFigure();
				using (Brush b = new SolidBrush(Enabled ? (_value ? Color.Lime : Color.Gray) : Color.DarkGray)) {
					e.Graphics.FillPath(b, path);
				}
			}
			// The knob is the h by h square at one end of the track, shrunk by 2 pixels on each
			// side to leave a rim of track colour.
			Rectangle knob = new Rectangle(_value ? track.Right - h : track.X, track.Y, h, h);
			knob.Inflate(-2, -2);
			using (Brush b = new SolidBrush(Color.WhiteSmoke)) {
				e.Graphics.FillEllipse(b, knob);
			}

			// The text stops 2 pixels before the track: at the default size it starts at x 4 and
			// is 68 wide.
			Rectangle textRect = new Rectangle(rect.X + 4, rect.Y, track.X - rect.X - 6, rect.Height);
			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Near;
			sf.LineAlignment = StringAlignment.Center;
			using (Brush b = new SolidBrush(fore)) {
				e.Graphics.DrawString(Text, Font, b, textRect, sf);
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

		#region >> IDataDisplay, IDataInput <<
		public event EventHandler ValueChanged;
		public event EventHandler ValueChangedUI;
		public event PreviewInputValueUIEventHandler PreviewInputValueUI;

		object IDataDisplay.Value {
			get { return Value; }
			set {
				if (value is bool) {
					Value = (bool)value;
				}
			}
		}

		[DefaultValue(false)]
		public bool Value {
			get { return _value; }
			set {
				// Equal sets return early, so ValueChanged reports only real changes.
				if (_value == value) {
					return;
				}
				_value = value;
				Invalidate();

				if (ValueChanged != null) {
					try {
						// Posted rather than raised, so handlers run later on the captured thread;
						// any exception from Post is swallowed.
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

		[DefaultValue(false)]
		public bool ManualInputUI {
			get { return _manualInputUI; }
			set { _manualInputUI = value; }
		}

		[DefaultValue(false)]
		public bool HasChange {
			get { return _hasChange; }
			set {
				// There is no equality check, so every set repaints.
				_hasChange = value;
				Invalidate();
			}
		}
		#endregion
	}
}
