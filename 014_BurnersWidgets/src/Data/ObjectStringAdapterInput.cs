namespace Burners.Widgets.Data {
	using System;
	using System.Threading;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.ComponentModel;

	/// <summary>
	/// Input counterpart of ObjectStringAdapterDisplay: holds any object as Value and shows the
	/// text given through SetStringToDisplay. A click opens the on-screen keyboard on that text;
	/// a confirmed entry raises PreviewInputValueUI, becomes the Value (a string) and raises
	/// ValueChangedUI.
	/// </summary>
	[Designer(typeof(DataDisplayDesigner)), DefaultEvent("ValueChangedUI")]
	public class ObjectStringAdapterInput : ButtonBase, IDataInput {
		private static ToolTip _toolTip = new ToolTip();
		private static WidgetStyle _style = WidgetStyle.Dark;
		private static Color _foreColor = Color.Yellow;
		private static Color _backColor1 = Color.DimGray;
		private static Color _backColor2 = Color.Black;
		private static LinearGradientMode _gradientMode = LinearGradientMode.Vertical;

		private object _value = string.Empty;
		private string _sourcePath = string.Empty;
		private bool _manualInputUI;
		private bool _hasChange;
		private SynchronizationContext _uiCtx;

		[DefaultValue(WidgetStyle.Dark)]
		public static WidgetStyle VisualStyle {
			get { return _style; }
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

		public ObjectStringAdapterInput() {
			SetStyle(ControlStyles.StandardDoubleClick, false);
			SetStyle(ControlStyles.UserPaint |
					ControlStyles.AllPaintingInWmPaint |
					ControlStyles.DoubleBuffer, true);
			Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point);
			Size = new Size(80, 30);
			Cursor = Cursors.Hand;
			_uiCtx = SynchronizationContext.Current;
		}

		public void SetStringToDisplay(string value) {
			if (InvokeRequired) {
				BeginInvoke(new MethodInvoker(delegate { Text = value; }));
			} else {
				Text = value;
			}
		}

		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			if (_manualInputUI) {
				return;
			}

			KeyboardResult kb = Keyboard.CaptureString(string.Empty, Text);
			if (kb.DialogResult == DialogResult.OK) {
				string newValue = kb.GetStringValue();
				if (PreviewInputValueUI != null) {
					PreviewInputValueUI(this, new PreviewInputValueUIEventArgs(newValue));
				}
				_value = newValue;
				Text = newValue;
				if (ValueChangedUI != null) {
					ValueChangedUI(this, EventArgs.Empty);
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			Rectangle rect = ClientRectangle;
			if (rect.Width <= 0 || rect.Height <= 0) {
				return;
			}
			Color bk1 = _hasChange ? _foreColor : _backColor1;
			Color bk2 = _hasChange ? _foreColor : _backColor2;
			Color fc = _hasChange ? _backColor1 : _foreColor;
			using (LinearGradientBrush b = new LinearGradientBrush(rect, bk1, bk2, _gradientMode)) {
				e.Graphics.FillRectangle(b, rect);
			}
			ControlPaint.DrawBorder3D(e.Graphics, rect, Enabled ? Border3DStyle.RaisedInner : Border3DStyle.Flat);

			StringFormat sf = new StringFormat();
			sf.Alignment = StringAlignment.Center;
			sf.LineAlignment = StringAlignment.Center;
			using (Brush brush = new SolidBrush(fc)) {
				e.Graphics.DrawString(Text, Font, brush, rect, sf);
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

		#region >> IDataDisplay, IDataInput <<
		public event EventHandler ValueChanged;
		public event EventHandler ValueChangedUI;
		public event PreviewInputValueUIEventHandler PreviewInputValueUI;

		[DefaultValue("")]
		public object Value {
			get { return _value; }
			set {
				if (Equals(_value, value)) {
					return;
				}
				_value = value;

				if (ValueChanged != null) {
					try {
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
				_hasChange = value;
				Invalidate();
			}
		}
		#endregion
	}
}
