/*
 * Shows one DateTime as formatted text over a gradient background and notifies listeners when it
 * is assigned. A new Value is stored, the control repaints, and ValueChanged is posted through the
 * synchronization context captured in the constructor. At paint time the value is optionally
 * converted to the DisplayKind time zone and formatted with Format under the current UI culture.
 * The colours and gradient are static fields set by VisualStyle, so every instance shares one
 * style.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Burners.Widgets.Properties;


namespace Burners.Widgets.Data
{
    /// <summary>
    /// Widget designed for showing DateTime parameters
    /// </summary>
    [Designer( typeof( DataDisplayDesigner ) )]
    [DefaultEvent( "ValueChanged" )]
    public class DateTimeDisplay : Control, IDataDisplay
    {
        #region Member vars

        /// <summary>
        /// Taken from the constructing thread, so ValueChanged handlers run on that thread
        /// whichever thread assigns Value.
        /// </summary>
        SynchronizationContext _uiCtx;
        /// <summary>
        /// Target kind for display. With the default Unspecified, no conversion is done at paint
        /// time.
        /// </summary>
        DateTimeKind _kind;
        DateTime _value;
        ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Custom DateTime pattern. For example, a value of 5 March of year 2000 renders as the
        /// month name followed by "05, 2000" in the current UI culture.
        /// </summary>
        string _format = "MMMM dd, yyyy";
        IContainer components;

        #endregion

        public DateTimeDisplay()
        {
            SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
            InitializeComponent();

            Font = new Font( "Tahoma", 12.0f, FontStyle.Regular, GraphicsUnit.Point, 0 );
            base.TabStop = false;

            // If the control is built on a thread with no synchronization context this is null,
            // Post then throws inside Value's try block, and ValueChanged is not raised.
            _uiCtx = SynchronizationContext.Current;
        }

        #region Properties

        [DefaultValue( DateTimeKind.Unspecified )]
        public DateTimeKind DisplayKind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        /// <summary>
        /// Static, so setting it restyles every DateTimeDisplay. Existing controls show the new
        /// colours only on their next repaint, because nothing here invalidates them.
        /// </summary>
        [DefaultValue( WidgetStyle.Dark )]
        public static WidgetStyle VisualStyle
        {
            get { return _style; }
            set
            {
                _style = value;
                // A style with no case here still changes _style, which selects the border in
                // OnPaint, but leaves the colours as they were.
                switch( _style )
                {
                    case WidgetStyle.Dark:
                        _foreColor = Color.Lime;
                        _backColor1 = Color.FromArgb( 70, 70, 70 );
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
                        _backColor2 = Color.FromArgb( 235, 235, 255 );
                        _gradientMode = LinearGradientMode.ForwardDiagonal;
                        break;
                }
            }
        }

        [DefaultValue( "MMMM dd, yyyy" )]
        public string Format
        {
            get { return _format; }
            set
            {
                _format = value;

                // Assigns the current value back to itself so the control invalidates with the new
                // pattern and ValueChanged fires again.
                Value = _value;
            }
        }

        [DefaultValue( 12.0f )]
        public float FontSize
        {
            get { return Font.Size; }
            set
            {
                // Font must be replaced on the control's own thread. Calls from other threads are
                // marshalled through Invoke, which blocks until the UI thread applies the change.
                if( !InvokeRequired )
                {
                    // The family is always Tahoma. Only the size changes, and the current style is
                    // kept.
                    Font = new Font( "Tahoma", value, Font.Style, GraphicsUnit.Point, 0 );
                    return;
                }

                Invoke( (MethodInvoker)delegate { Font = new Font( "Tahoma", value, Font.Style, GraphicsUnit.Point, 0 ); } );
            }
        }

        [DefaultValue( FontStyle.Regular )]
        public FontStyle FontStyle
        {
            get { return Font.Style; }
            set
            {
                if( !InvokeRequired )
                {
                    Font = new Font( "Tahoma", Font.Size, value, GraphicsUnit.Point, 0 );
                    return;
                }

                Invoke( (MethodInvoker)delegate { Font = new Font( "Tahoma", Font.Size, value, GraphicsUnit.Point, 0 ); } );
            }
        }

        [DefaultValue( ContentAlignment.MiddleCenter )]
        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set
            {
                _textAlign = value;
                Invalidate();
            }
        }

        [DefaultValue( false )]
        public new bool TabStop
        {
            // No setter, so the false that the constructor writes to base.TabStop cannot be
            // changed through this property.
            get { return base.TabStop; }
        }

        #endregion

        #region Drawing routines

        protected override void OnPaint( PaintEventArgs e )
        {
            StringFormat format = new StringFormat();
            // Maps the nine ContentAlignment values to horizontal Alignment and vertical
            // LineAlignment. For example, BottomRight gives Far and Far.
            switch( _textAlign )
            {
                case ContentAlignment.TopLeft:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopCenter:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopRight:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.MiddleLeft:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleCenter:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.MiddleRight:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.BottomLeft:
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomCenter:
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Far;
                    break;

                case ContentAlignment.BottomRight:
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Far;
                    break;
            }

            Rectangle rect = ClientRectangle;
            using( Brush brush = new SolidBrush( _foreColor ) )
            {
                // Year 1 covers default(DateTime), the value held before any assignment, and shows
                // the Undefined resource text instead of a date.
                string str = _value.Year == 1 ? Resources.Undefined : _value.ToString( _format, System.Globalization.CultureInfo.CurrentUICulture );
                // Converts only when the value's own Kind differs from DisplayKind. Example: a Utc
                // value with DisplayKind Local is shifted by ToLocalTime and reformatted. Per .NET
                // rules, an Unspecified value is treated as UTC by ToLocalTime and as local time
                // by ToUniversalTime.
                if( !str.Equals( Resources.Undefined ) && _value.Kind != _kind )
                {
                    // DisplayKind Unspecified matches neither case, so the text formatted above is
                    // kept.
                    switch( _kind )
                    {
                        case DateTimeKind.Local:
                            DateTime loc = _value.ToLocalTime();
                            str = loc.ToString( _format, System.Globalization.CultureInfo.CurrentUICulture );
                            break;

                        case DateTimeKind.Utc:
                            str = _value.ToUniversalTime().ToString( _format, System.Globalization.CultureInfo.CurrentUICulture );
                            break;
                    }
                }

                e.Graphics.DrawString( str, Font, brush, rect, format );
            }

            // Only the Dark style gets the sunken 3D edge. Half and Light get a one-pixel silver
            // line.
            if( _style == WidgetStyle.Dark )
                ControlPaint.DrawBorder3D( e.Graphics, rect, Border3DStyle.SunkenOuter );
            else
                ControlPaint.DrawBorder( e.Graphics, rect, Color.Silver, ButtonBorderStyle.Solid );
        }

        protected override void OnPaintBackground( PaintEventArgs pevent )
        {
            Rectangle rect = ClientRectangle;
            // A gradient brush cannot be built from an empty rectangle, so painting stops when the
            // control has zero width or height.
            if( rect.Width <= 0 || rect.Height <= 0 ) return;
            using( LinearGradientBrush back = new LinearGradientBrush( rect, _backColor1, _backColor2, _gradientMode ) )
                pevent.Graphics.FillRectangle( back, rect );
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The source path tooltip appears only if Shift is already held when the pointer
            // enters. The tooltip is one static instance shared by all these controls.
            if (ModifierKeys == Keys.Shift)
                _toolTip.Show(_sourcePath, this);

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _toolTip.Hide(this);

            base.OnMouseLeave(e);
        }

        #endregion


        #region IDataDisplay Members

        string _sourcePath = string.Empty;

        /// <summary>
        /// Event, raized when Value changed.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Implementation of Value property in IDataDisplay.
        /// Returns DateTime.
        /// </summary>
        [DefaultValue( null )]
        object IDataDisplay.Value
        {
            get { return Value; }
            set
            {
                // Non-DateTime values, including null, are ignored and leave the current value and
                // the event untouched.
                if( value is DateTime )
                    Value = (DateTime)value;
            }
        }

        /// <summary>
        /// Returns DateTime
        /// </summary>
        public DateTime Value
        {
            get { return _value; }
            set
            {
                // There is no equality check. Assigning the same DateTime still repaints and
                // raises ValueChanged.
                _value = value;
                Invalidate();

                if( ValueChanged != null )
                {
                    try
                    {
                        // Post queues the handler call asynchronously, so the setter returns
                        // before listeners run. Any exception thrown by Post is swallowed.
                        _uiCtx.Post( delegate { ValueChanged( this, EventArgs.Empty ); }, this );
                    }
                    catch( Exception )
                    { }
                }
            }
        }

        /// <summary>
        /// Standard property, have nothing common with widget functionality.
        /// Just for using from external tools.
        /// </summary>
        [DefaultValue( "" )]
        public string DataSourcePath
        {
            get { return _sourcePath; }
            set { _sourcePath = value; }
        }

        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
        }



        static ToolTip _toolTip = new ToolTip();
        /// <summary>
        /// These defaults are the same as the Dark branch of VisualStyle, so controls look Dark
        /// before VisualStyle is ever set.
        /// </summary>
        static WidgetStyle _style = WidgetStyle.Dark;
        static Color _foreColor = Color.Lime;
        static Color _backColor1 = Color.FromArgb( 70, 70, 70 );
        static Color _backColor2 = Color.Black;
        static LinearGradientMode _gradientMode = LinearGradientMode.Vertical;
    }
}
