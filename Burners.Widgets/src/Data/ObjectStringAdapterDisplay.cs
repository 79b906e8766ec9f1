/*
 * Shows a line of text in a gradient box, with the text set through SetStringToDisplay or Text and
 * the box repainted whenever Text changes. Value is kept separately as an arbitrary object and is
 * never drawn. Its setter posts ValueChanged to the UI context captured at construction when the
 * value changes, and also on every 21st consecutive equal assignment. Colors and gradient come
 * from static fields shared by every instance and switched by VisualStyle, while calls from other
 * threads are marshalled: SetStringToDisplay with BeginInvoke, FontSize and FontStyle with Invoke.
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

	[Designer(typeof(DataDisplayDesigner)), DefaultEvent("ValueChanged")]
	public class ObjectStringAdapterDisplay : Control, IDataDisplay {
		private static ToolTip _toolTip = new ToolTip();
		private static WidgetStyle _style = WidgetStyle.Dark;
		private static Color _foreColor = Color.Lime;
		private static Color _backColor1 = Color.FromArgb(70, 70, 70);
		private static Color _backColor2 = Color.Black;
		private static LinearGradientMode _gradientMode = LinearGradientMode.Vertical;

		/// <summary>
		/// Number of consecutive equal assignments to Value that are swallowed before one is let
		/// through to raise ValueChanged again.
		/// </summary>
		private const int SkipEqualUpdates = 20;
		private int _equalsCounter;

		private ContentAlignment _textAlign = ContentAlignment.MiddleCenter;

		private object _value = String.Empty;

		private string _sourcePath = string.Empty;

		private SynchronizationContext _uiCtx;

		#region >> Custom Style Attributes <<
		[ DefaultValue(WidgetStyle.Dark) ]
		public static WidgetStyle VisualStyle {
			get { return _style; }
			// Only the shared statics change and nothing is invalidated, so each control picks up
			// the palette at its next repaint; Dark also selects the sunken border in
			// OnPaintBackground.
			set {
				_style = value;
				switch (_style) {
					case WidgetStyle.Dark:
						_foreColor = Color.Lime;
						_backColor1 = Color.FromArgb(70, 70, 70);
						_backColor2 = Color.Black;
						_gradientMode = LinearGradientMode.Vertical;
						break;
					case WidgetStyle.Half:
						_foreColor = Color.White;
						_backColor1 = Color.Gray;
						_backColor2 = Color.DimGray;
						_gradientMode = LinearGradientMode.Vertical;
						break;
					case WidgetStyle.Light:
						_foreColor = Color.DarkGreen;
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
			set {
                // Invoke blocks the calling thread until the UI thread has replaced the font.
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(
                        delegate {
                            Font = new Font("Tahoma", value, Font.Style, GraphicsUnit.Point);
                        }
                    ));
                } else {
				    Font = new Font("Tahoma", value, Font.Style, GraphicsUnit.Point);
                }
			}
		}

        [DefaultValue(typeof(FontStyle), "Regular")]
		public FontStyle FontStyle {
			get { return Font.Style; }
			set {
                if (InvokeRequired) {
                    Invoke(new MethodInvoker(
                        delegate {
                            Font = new Font("Tahoma", Font.Size, value, GraphicsUnit.Point);
                        }
                    ));
                } else {
				    Font = new Font("Tahoma", Font.Size, value, GraphicsUnit.Point);
                }
			}
		}
		#endregion

		#region << Constructor >>
		public ObjectStringAdapterDisplay() {
			SetStyle(ControlStyles.UserPaint | 
					 ControlStyles.AllPaintingInWmPaint | 
					 ControlStyles.DoubleBuffer, true);

			InitializeComponent();
			Font = new Font("Tahoma", 12f, FontStyle.Regular, GraphicsUnit.Point);

			// Tab stops are forced off, and the TabStop property below only has a getter, so tab
			// navigation skips this display.
			base.TabStop = false;

			// ValueChanged is posted to this context, so the control should be built on the UI
			// thread.
			_uiCtx = SynchronizationContext.Current;
		}

		public void SetStringToDisplay(string value) {
			if (InvokeRequired) {
				// BeginInvoke returns at once; the text change, and the repaint that OnTextChanged
				// requests, happen later on the UI thread.
				BeginInvoke(new MethodInvoker(
					delegate {
						this.Text = value;
					}
				));
			} else {
				this.Text = value;
			}
		}
		#endregion
		
		protected override void OnPaint(PaintEventArgs e) {
			StringFormat sf = new StringFormat();

			switch (_textAlign) {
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

			if (Enabled) {
				Brush brush = new SolidBrush(_foreColor);
				try {
					e.Graphics.DrawString(Text, Font, brush, ClientRectangle, sf);
				}
				finally {
					if (brush != null) {
						brush.Dispose();
					}
				}
			} else {
				// Disabled text is drawn in the etched disabled style, based on the first back
				// color instead of the fore color.
				ControlPaint.DrawStringDisabled(e.Graphics, Text, Font, _backColor1, ClientRectangle, sf);
			}
		}

		protected override void OnPaintBackground(PaintEventArgs pevent) {
			Rectangle r = ClientRectangle;
			// Skips a zero-sized area, where the gradient brush cannot be created.
			if (r.Width <= 0 || r.Height <= 0) {
				return;
			}
			using (LinearGradientBrush b = new LinearGradientBrush(r, _backColor1, _backColor2, _gradientMode)){
				pevent.Graphics.FillRectangle(b, r);
			}

			// Dark gets a sunken 3D edge; Half and Light get a flat silver line.
			if (_style == WidgetStyle.Dark) {
				ControlPaint.DrawBorder3D(pevent.Graphics, r, Border3DStyle.SunkenOuter);
			} else {
				ControlPaint.DrawBorder(pevent.Graphics, r, Color.Silver, ButtonBorderStyle.Solid);
			}
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);

			// Text changes repaint at once; assigning Value does not trigger a repaint.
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

		private event EventHandler _valueChanged;
		public event EventHandler ValueChanged { 
			add { 
				_valueChanged += value;
			}
			remove { 
				_valueChanged -= value;
			}
		}

        [DefaultValue("")]
		public object Value {
			get { return _value; }
			set {
				// Equals compares the current value with the new one. Either of them may be
				// null.
				if (Object.Equals(_value, value)) {
					// Equal assignments 1 to 20 raise the counter from 0 to 20 and return; the
					// 21st finds 20, falls through, resets the counter and raises ValueChanged. A
					// different value also resets the counter.
					if (_equalsCounter++ < SkipEqualUpdates) {
						return;
					}
				}

				_equalsCounter = 0;
				_value = value;

				if (_valueChanged != null) {
					try {
						// Handlers run asynchronously on the captured context; a failure to post,
						// such as having no context, is swallowed.
						_uiCtx.Post(delegate { _valueChanged(this, EventArgs.Empty); }, this);
					}
					catch (Exception) { /* no-op */ }
				}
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

        [DefaultValue(ContentAlignment.MiddleCenter)]
		public ContentAlignment TextAlign {
			get { return _textAlign; }
			set {
				_textAlign = value;
				Invalidate();
			}
		}

        [DefaultValue(false)]
		public bool TabStop {
			get { return base.TabStop; }
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components;
		
		private void InitializeComponent() {
		}
	}
}
