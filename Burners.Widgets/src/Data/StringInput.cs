/*
 * Draws a gradient, button-like box that shows a string value and lets the user edit it through a
 * keypad dialog on click. The value changes by two routes. Setting Value from code repaints and
 * posts ValueChanged to the synchronization context captured at construction. A click captures
 * input, raises PreviewInputValueUI, stores the text directly and raises ValueChangedUI, so
 * neither route raises the other's event. Colours come from static fields that VisualStyle sets
 * for every instance at once, and HasChange swaps them at paint time. The mouse handlers keep
 * _state and _hl for OnPaint.
 */
namespace Burners.Widgets.Data {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;

    [Designer(typeof(DataDisplayDesigner))]
    [DefaultEvent("ValueChangedUI")]
    public class StringInput : ButtonBase, IDataInput, IDataDisplay {

        /// <summary>
        /// One tooltip and one colour scheme are shared by all instances; the defaults equal the
        /// Dark case of VisualStyle.
        /// </summary>
        private static ToolTip _toolTip = new ToolTip();
        private static WidgetStyle _style = WidgetStyle.Dark;
        private static Color _foreColor = Color.Yellow;
        private static Color _backColor1 = Color.DimGray;
        private static Color _backColor2 = Color.Black;
        private static LinearGradientMode _gradientMode = LinearGradientMode.Vertical;

        /// <summary>
        /// Set to Pushed on mouse down and back to Normal on mouse up; OnPaint reads it only while
        /// the control is enabled.
        /// </summary>
        private ButtonState _state;
        /// <summary>
        /// True while the pointer is over the control; in the Normal state it reverses the gradient
        /// direction.
        /// </summary>
        private bool _hl = false;
        private string _value = string.Empty;
        private string _sourcePath = string.Empty;
        private string _regex = string.Empty;
        /// <summary>
        /// Captured in the constructor on the thread that creates the control; the Value setter
        /// posts ValueChanged through it.
        /// </summary>
        private SynchronizationContext _uiCtx;

        [DefaultValue(10f)]
        public float FontSize {
            get { return this.Font.Size; }
            // Each setter builds a new Tahoma font, so any other family assigned through Font is
            // replaced when FontSize or FontStyle changes.
            set { this.Font = new Font("Tahoma", value, this.Font.Style, GraphicsUnit.Point, (byte)0); }
        }

        [DefaultValue(typeof(FontStyle), "Regular")]
        public FontStyle FontStyle {
            get { return this.Font.Style; }
            set { this.Font = new Font("Tahoma", this.Font.Size, value, GraphicsUnit.Point, (byte)0); }
        }

        public bool HasChildren {
            get { return false; }
        }

        /// <summary>
        /// Static, so setting it recolours every StringInput; existing controls are not invalidated
        /// and show the new colours at their next paint. A value matching no case is stored, but
        /// the previous colours stay.
        /// </summary>
        [DefaultValue(typeof(WidgetStyle), "Dark")]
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
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Pattern handed to the keypad dialog in OnClick; null or empty means no pattern is
        /// applied.
        /// </summary>
        [DefaultValue("")]
        public string Regex {
            get { return _regex; }
            set { _regex = value; }
        }

        public StringInput() {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Font = new Font("Tahoma", 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            _uiCtx = SynchronizationContext.Current;
        }

        protected override void OnMouseDown(MouseEventArgs mevent) {
            base.OnMouseDown(mevent);
            _state = ButtonState.Pushed;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs mevent) {
            base.OnMouseUp(mevent);
            _state = ButtonState.Normal;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {

            Brush backBrush = null;
            Rectangle bounds = this.ClientRectangle;
            // LinearGradientBrush throws for a rectangle with zero width or height, so a collapsed
            // control returns here and paints nothing.
            if (bounds.Width <= 0 || bounds.Height <= 0) {
                return;
            }

            Color bk1 = _backColor1;
            Color bk2 = _backColor2;
            Color fc = _foreColor;

            // HasChange inverts the scheme: text in the first back colour on a flat fill of the
            // fore colour.
            if (_hasChange) {
                fc = _backColor1;
                bk1 = _foreColor;
                bk2 = bk1;
            }

            // A disabled control maps to Inactive, which matches no case below, so only the text
            // is drawn, with no background or border.
            ButtonState currentButtonState = this.Enabled ? _state 
                : ButtonState.Inactive;

            switch (currentButtonState) {
                case ButtonState.Normal:
                    if (_hl) {
                        // Hover swaps the two colours so the gradient runs the other way, e.g. the
                        // Dark style goes from Black to DimGray instead of DimGray to Black.
                        backBrush = new LinearGradientBrush(bounds, bk2, bk1, 
                            _gradientMode);
                    }
                    else {
                        backBrush = new LinearGradientBrush(bounds, bk1, bk2,
                            _gradientMode);
                    } 
                    e.Graphics.FillRectangle(backBrush, bounds);

                    // Bevel: an outline in the second colour, a white highlight one pixel in on
                    // the top and left, a shadow two pixels in on the bottom and right, and a
                    // black edge on the outermost bottom and right pixels. The shadow uses
                    // _backColor1 even while HasChange is set.
                    using (Pen p = new Pen(bk2, 1)) {
                        e.Graphics.DrawRectangle(p, bounds);
                        p.Color = Color.White;
                        e.Graphics.DrawLine(p, bounds.X + 1, bounds.Y + 1,
                            bounds.X + 1, bounds.Bottom - 2);
                        e.Graphics.DrawLine(p, bounds.X + 1, bounds.Y + 1,
                            bounds.Right - 2, bounds.Y + 1);
                        p.Color = _backColor1;
                        e.Graphics.DrawLine(p, bounds.X + 2, bounds.Bottom - 2,
                            bounds.Right - 2, bounds.Bottom - 2);
                        e.Graphics.DrawLine(p, bounds.Right - 2, bounds.Y + 2,
                            bounds.Right - 2, bounds.Bottom - 2);
                        p.Color = Color.Black;
                        e.Graphics.DrawLine(p, bounds.X, bounds.Bottom - 1,
                            bounds.Right - 1, bounds.Bottom - 1);
                        e.Graphics.DrawLine(p, bounds.Right - 1, bounds.Y,
                            bounds.Right - 1, bounds.Bottom - 1);
                    }

                    if (this.Focused) {
                        // Inflating by -3 shrinks each side by 3 so the focus frame sits inside
                        // the bevel, e.g. a 100x30 client area becomes 94x24 at (3,3).
                        bounds.Inflate(-3, -3);
                        ControlPaint.DrawFocusRectangle(e.Graphics, bounds,
                            Color.WhiteSmoke, Color.Transparent);
                    }
                    break;
                case ButtonState.Checked:
                case ButtonState.Pushed:
                    // Checked and Pushed both fill flat in the second colour and add a sunken 3D
                    // border over the full client area.
                    backBrush = new SolidBrush(bk2);
                    e.Graphics.FillRectangle(backBrush, bounds);

                    ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle,
                        Border3DStyle.Sunken);
                    break;
                case ButtonState.Flat:
                    backBrush = new SolidBrush(bk2);
                    e.Graphics.FillRectangle(backBrush, bounds);
                    break;
            }

            // Each handled state creates one brush, which is disposed here after all filling is
            // done.
            if (backBrush != null)
                backBrush.Dispose();

            // Maps TextAlign onto StringFormat: Alignment is the horizontal position (Near left,
            // Far right) and LineAlignment the vertical one (Near top, Far bottom).
            StringFormat sf = new StringFormat();
            switch (this.TextAlign) {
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

            using (Brush tb1 = new SolidBrush(fc)) {
                // Draws the value rather than Text; Text is passed to the keypad dialog in OnClick
                // instead.
                e.Graphics.DrawString(_value, this.Font, tb1, this.ClientRectangle, sf);
            }
        }

        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            // With ManualInputUI set, a click only raises Click, and input must come through
            // Value.
            if (!_manualInputUI) {

                KeyboardResult result = null;
                // A non-empty pattern is compiled at each click, so text that is not valid regex
                // syntax makes the Regex constructor throw ArgumentException here.
                if (string.IsNullOrEmpty(_regex))
                    result = Keyboard.CaptureString(this.Text, _value);
                else
                    result = Keyboard.CaptureString(this.Text, _value, new System.Text.RegularExpressions.Regex(_regex));

                if (result.DialogResult == DialogResult.OK) {
                    // Copying the delegate to a local before the null check keeps a concurrent
                    // unsubscribe from nulling it between the test and the call.
                    PreviewInputValueUIEventHandler ev1 = _previewInputValueUI;
                    if (ev1 != null) {
                        ev1(this, new PreviewInputValueUIEventArgs(result.GetStringValue()));
                    }
                    // Writes the field rather than Value. This skips the equality and design-mode
                    // checks and does not raise ValueChanged, so ValueChangedUI fires even when
                    // the text is unchanged.
                    _value = result.GetStringValue();
                    this.Invalidate();
                    EventHandler ev2 = _valueChangedUI;
                    if (ev2 != null) {
                        ev2(this, EventArgs.Empty);
                    }
                }
            }
        }

        protected override void OnMouseEnter(EventArgs e) {
            // Equality means Shift alone shows the tooltip; Shift held together with Ctrl or Alt
            // does not.
            if (Control.ModifierKeys == Keys.Shift) {
                _toolTip.Show(_sourcePath, this);
            }
            _hl = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e) {
            _toolTip.Hide(this);
            _hl = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Add and remove are marked Synchronized, which locks the instance, so handlers combined
        /// from different threads are not lost.
        /// </summary>
        private EventHandler _valueChanged;
        public event EventHandler ValueChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                _valueChanged = (EventHandler)Delegate.Combine(_valueChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                _valueChanged = (EventHandler)Delegate.Remove(_valueChanged, value);
            }
        }
        object IDataDisplay.Value {
            get {
                return this.Value;
            }
            set {
                // Only a value whose runtime type is exactly string is applied; a value of any
                // other type is ignored.
                if (value.GetType() == typeof(string))
                    this.Value = value as string;
            }
        }

        [DefaultValue("")]
        public string Value {
            get { return _value; }
            set {
                    // string.Equals compares ordinally. Assigning the same text does nothing, and
                    // in the designer the value never changes.
                    if (string.Equals(_value, value) || this.DesignMode)
                        return;

                    _value = value;
                    this.Invalidate();
                    if (_valueChanged != null) {
                        try {
                            // Posted rather than invoked, so handlers run later on the captured
                            // context with this control as sender. An exception thrown by Post
                            // itself is swallowed, which leaves the new value stored and no event
                            // raised.
                            _uiCtx.Post((state) => { _valueChanged(state, EventArgs.Empty); }, this);
                        }
                        catch (Exception) {

                        }
                    }
            }
        }

        [DefaultValue("")]
        public string DataSourcePath {
            get { return _sourcePath; }
            set { _sourcePath = value; }
        }

        private PreviewInputValueUIEventHandler _previewInputValueUI;
        [Browsable(false)]
        [Description("Occurs before value is changed by user interface (Keypad dialog)")]
        public event PreviewInputValueUIEventHandler PreviewInputValueUI {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                _previewInputValueUI = (PreviewInputValueUIEventHandler)Delegate.Combine(_previewInputValueUI, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                _previewInputValueUI = (PreviewInputValueUIEventHandler)Delegate.Remove(_previewInputValueUI, value);
            }
        }

        private EventHandler _valueChangedUI;
        [Description("Occurs after value was changed by user interface (Keypad dialog)")]
        public event EventHandler ValueChangedUI {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                _valueChangedUI = (EventHandler)Delegate.Combine(_valueChangedUI, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                _valueChangedUI = (EventHandler)Delegate.Remove(_valueChangedUI, value);
            }
        }

        private bool _manualInputUI = false;
        [DefaultValue(false)]
        [Description("False to show Keypad dialog on Click, otherwise True")]
        public bool ManualInputUI {
            get { return _manualInputUI; }
            set { _manualInputUI = value; }
        }

        /// <summary>
        /// The setter invalidates so the inverted colours appear or disappear at once.
        /// </summary>
        private bool _hasChange = false;
        [DefaultValue(false)]
        public bool HasChange {
            get { return _hasChange; }
            set { _hasChange = value; Invalidate(); }
        }
    }
}
