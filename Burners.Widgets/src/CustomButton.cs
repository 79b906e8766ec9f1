/*
 * Draws a WinForms button entirely by hand: a two-color gradient face, an optional icon chosen by
 * ButtonType, and text with a soft shadow. The face colors come from a preset VisualStyle, or from
 * BackColor, BackColor2 and ForeColor when the style is None. All of these feed one per-instance
 * palette that OnPaint reads. Mouse enter swaps the palette's two gradient colors and mouse leave
 * restores them from saved copies. Mouse down and up move non-toggle buttons between Pushed and
 * Normal, while a click on a Toggle button flips Checked and raises CheckedChanged. Icon geometry
 * is written in fixed pixel units, multiplied by a scale factor that ScaleControl accumulates and,
 * for most icons, by StyleSize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Burners.Widgets
{
    /// <summary>
    /// The face, border, icon and text are all drawn in OnPaint, while ButtonBase supplies the
    /// click and focus handling. IButtonControl lets a form use this control as its AcceptButton or
    /// CancelButton through NotifyDefault, PerformClick and DialogResult.
    /// </summary>
    [ToolboxBitmap( typeof( System.Windows.Forms.Button ) )]
    public class CustomButton : ButtonBase , IButtonControl
    {
        #region Fields
        /// <summary>
        /// Preset palettes read by the VisualStyle setter: gradient start, gradient end and text
        /// color. DataStyle serves ButtonStyle.None and also resets the base colors after any style
        /// change. The setter copies the values, so changing one of these static fields affects
        /// only buttons that select that style afterwards.
        /// </summary>
        private struct DataStyle
        {
            public static Color BackColor = Color.DimGray;
            public static Color BackColor2 = Color.Black;
            public static Color ForeColor = Color.Yellow;
        }
        private struct Action1Style
        {
            public static Color BackColor = Color.SteelBlue;
            public static Color BackColor2 = Color.Navy;
            public static Color ForeColor = Color.White;
        }
        private struct Action2Style
        {
            public static Color BackColor = Color.Firebrick;
            public static Color BackColor2 = Color.Maroon;
            public static Color ForeColor = Color.White;
        }
        private struct Action3Style
        {
            public static Color BackColor = Color.CornflowerBlue;
            public static Color BackColor2 = Color.RoyalBlue;
            public static Color ForeColor = Color.White;
        }
        private struct LinkStyle
        {
            public static Color BackColor = Color.Silver;
            public static Color BackColor2 = Color.Gray;
            public static Color ForeColor = Color.White;
        }
        private struct ActiveStyle
        {
            public static Color BackColor = Color.LimeGreen;
            public static Color BackColor2 = Color.DarkGreen;
            public static Color ForeColor = Color.White;
        }
        /// <summary>
        /// Per-instance palette that OnPaint reads. BackColor is the gradient start, BackColor2 is
        /// the gradient end and the pressed fill, and ForeColor is the text color. It is a struct
        /// held in a field, so its members are assigned in place on _currStyle.
        /// </summary>
        private struct Style
        {
            public Color BackColor;
            public Color BackColor2;
            public Color ForeColor;
        }

        /// <summary>
        /// Backing value reported by the BackColor2 property. Painting reads _currStyle instead.
        /// </summary>
        private Color _BackColor2 = Color.Black;
        /// <summary>
        /// Normal paints the raised gradient face, while Pushed, Checked and Flat paint the flat
        /// sunken face. Checked also lights the Toggle indicator.
        /// </summary>
        private ButtonState _state;
        /// <summary>
        /// Selects which icon OnPaint draws and how far the text is pushed right to clear it.
        /// </summary>
        private ButtonType _type;
        private ButtonStyle _style;
        private LinearGradientMode _GradientMode = LinearGradientMode.Vertical;
        private Style _currStyle = new Style();
        private bool _highlight;
        private string _altTalg = string.Empty;
        /// <summary>
        /// _cColor and _cColor2 hold the non-hover gradient colors captured at mouse enter, which
        /// OnMouseLeave copies back after the hover swap.
        /// </summary>
        private Color _cColor;
        private Color _cColor2;
        /// <summary>
        /// Product of every factor passed to ScaleControl, starting at 1,1. Icon coordinates are
        /// multiplied by it so the icons grow with the scaled control.
        /// </summary>
        private SizeF _scaleFactor = new SizeF( 1.0f , 1.0f );
        /// <summary>
        /// Extra icon size multiplier, kept in [1,5) by StyleSize. The Save and Import icons ignore
        /// it.
        /// </summary>
        private float _styleSize = 1.0f;
        private DialogResult _dialogResult;
        private bool _textShadow = true;
        #endregion
        #region Constructor
        /// <summary>
        /// The paint flags make every paint go through OnPaint, double-buffered. VisualStyle is set
        /// after InitializeComponent so the None palette is loaded into _currStyle and the base
        /// colors before the first paint.
        /// </summary>
        public CustomButton()
        {            
            SetStyle( ControlStyles.StandardDoubleClick , false );
            SetStyle( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer , true );
            InitializeComponent();
            // Tahoma 10 pt in points; GdiCharSet 0 is the ANSI character set.
            Font = new System.Drawing.Font( "Tahoma" , 10F , System.Drawing.FontStyle.Regular , System.Drawing.GraphicsUnit.Point , ( (byte)( 0 ) ) );
            VisualStyle = ButtonStyle.None;            
            //Events
            Click += new EventHandler( Button_Click );
            //_default
            Size = new Size( 80 , 30 );
            // Matches the DefaultValue declared on the hidden Cursor property.
            Cursor = Cursors.Hand;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Free-form text kept with the button; painting does not read it.
        /// </summary>
        [Category( "Data" )]
        [DefaultValue( "" )]
        public string AltTag
        {
            get { return _altTalg; }
            set { _altTalg = value; }
        }

        /// <summary>
        /// Takes effect only while VisualStyle is None; under a preset style the assignment is
        /// dropped. OnPaint draws from _currStyle, so setting base.BackColor alone would not change
        /// the face, which is why both are written.
        /// </summary>
        [DefaultValue( typeof( Color ) , "DimGray" )]
        [Category( "Appearance" )]
        public new Color BackColor
        {
            get { return base.BackColor; }
            set 
            {
                if (_style == ButtonStyle.None)
                {
                    base.BackColor = value;
                    _currStyle.BackColor = value;
                    _cColor2 = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Follows the same rule as BackColor and is ignored unless VisualStyle is None. It is the
        /// gradient end color and the fill of a pushed or checked button.
        /// </summary>
        [Category( "Appearance" )]
        [DefaultValue( typeof( Color ) , "Black" )]
        public Color BackColor2
        {
            get { return _BackColor2; }
            set 
            {
                if (_style == ButtonStyle.None)
                {
                    _BackColor2 = value;
                    _currStyle.BackColor2 = value;
                    _cColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Switching to Normal clears Checked, which raises CheckedChanged if the button was
        /// checked. Other types keep their current state.
        /// </summary>
        [DefaultValue( typeof( ButtonType ) , "Normal" )]
        [Category( "Behavior" )]
        public ButtonType ButtonType
        {
            get { return _type; }
            set 
            {
                _type = value;
                if (value == ButtonType.Normal)
                    Checked = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Copies the chosen preset into _currStyle and into the saved hover colors, so a later
        /// mouse leave restores this palette. Assigning it, even to None, overwrites any custom
        /// colors, so set it before BackColor, BackColor2 or ForeColor. A value outside the listed
        /// cases leaves _currStyle unchanged.
        /// </summary>
        [Category( "Appearance" )]
        [DefaultValue( typeof( ButtonStyle ) , "None" )]
        public ButtonStyle VisualStyle
        {
            get { return _style; }
            set 
            {
                _style = value;
                switch (_style)
                {
                    case ButtonStyle.None:
                        _currStyle.BackColor = DataStyle.BackColor;
                        _currStyle.BackColor2 = DataStyle.BackColor2;
                        _cColor2 = _currStyle.BackColor2;
                        _cColor = _currStyle.BackColor;
                        _currStyle.ForeColor = DataStyle.ForeColor;
                        break;
                    case ButtonStyle.Action1:
                        _currStyle.BackColor = Action1Style.BackColor;
                        _currStyle.BackColor2 = Action1Style.BackColor2;
                        _cColor2 = _currStyle.BackColor2;
                        _cColor = _currStyle.BackColor;
                        _currStyle.ForeColor = Action1Style.ForeColor;
                        break;
                    case ButtonStyle.Action2:
                        _currStyle.BackColor = Action2Style.BackColor;
                        _currStyle.BackColor2 = Action2Style.BackColor2;
                        _cColor2 = _currStyle.BackColor2;
                        _cColor = _currStyle.BackColor;
                        _currStyle.ForeColor = Action2Style.ForeColor;
                        break;
                    case ButtonStyle.Action3:
                        _currStyle.BackColor = Action3Style.BackColor;
                        _currStyle.BackColor2 = Action3Style.BackColor2;
                        _cColor2 = _currStyle.BackColor2;
                        _cColor = _currStyle.BackColor;
                        _currStyle.ForeColor = Action3Style.ForeColor;
                        break;
                    case ButtonStyle.Link:
                        _currStyle.BackColor = LinkStyle.BackColor;
                        _currStyle.BackColor2 = LinkStyle.BackColor2;
                        _cColor2 = _currStyle.BackColor2;
                        _cColor = _currStyle.BackColor;
                        _currStyle.ForeColor = LinkStyle.ForeColor;
                        break;
                    case ButtonStyle.Active:
                        _currStyle.BackColor = ActiveStyle.BackColor;
                        _currStyle.BackColor2 = ActiveStyle.BackColor2;
                        _cColor2 = _currStyle.BackColor2;
                        _cColor = _currStyle.BackColor;
                        _currStyle.ForeColor = ActiveStyle.ForeColor;
                        break;
                }
                // For every style the base colors are reset to the None palette (DimGray, Black,
                // Yellow). The property getters therefore report these, while the preset colors
                // live only in _currStyle.
                base.BackColor = DataStyle.BackColor;
                _BackColor2 = DataStyle.BackColor2;
                base.ForeColor = DataStyle.ForeColor;
                Invalidate();
            }
        }

        /// <summary>
        /// Reads true only in the Checked state. A Normal-type button can never become checked,
        /// while every other type takes the value. CheckedChanged fires only when the state
        /// actually changes, so setting the same value twice raises it once.
        /// </summary>
        [DefaultValue( false )]
        [Category( "Appearance" )]
        public bool Checked
        {
            get
            {
                if (_state != ButtonState.Checked)
                    return false;
                return true;
            }
            set 
            {
                ButtonState oState = _state;
                if (_type == ButtonType.Normal)
                    _state = ButtonState.Normal;
                else
                    _state = value ? ButtonState.Checked : ButtonState.Normal;
                Invalidate();
                if (oState != _state && CheckedChanged != null)
                    CheckedChanged( this , EventArgs.Empty );
            }
        }

        /// <summary>
        /// Ignored unless VisualStyle is None. The text brush in OnPaint uses _currStyle.ForeColor,
        /// so both values are updated.
        /// </summary>
        [Category( "Appearance" )]
        [DefaultValue( typeof( Color ) , "Yellow" )]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set 
            {
                if (_style == ButtonStyle.None)
                {
                    base.ForeColor = value;
                    _currStyle.ForeColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Read-only here and hidden, so the designer neither shows nor serializes it.
        /// </summary>
        [DefaultValue( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        public new bool UseVisualStyleBackColor
        {
            get
            {
                return base.UseVisualStyleBackColor;
            }
        }

        /// <summary>
        /// Hidden from the property grid and not serialized. The constructor sets the hand cursor.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        [Browsable( false )]
        [DefaultValue( typeof( Cursors ) , "Hand" )]
        public new Cursor Cursor
        {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// Sets the direction of the Normal-state face gradient and of the Save icon body. The
        /// OpenPopup and Zoom icons use fixed directions.
        /// </summary>
        [DefaultValue( typeof( LinearGradientMode ) , "Vertical" )]
        [Category( "Appearance" )]
        public LinearGradientMode GradientMode
        {
            get { return _GradientMode; }
            set 
            {
                _GradientMode = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Raw state access. Unlike Checked, this neither repaints nor raises CheckedChanged, and
        /// it accepts Checked for any ButtonType.
        /// </summary>
        [Browsable( false )]
        [DefaultValue( typeof( ButtonState ) , "Normal" )]
        public ButtonState State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// When true, the Normal-state outer border and the bottom-right shadow lines are drawn in
        /// red.
        /// </summary>
        [DefaultValue( false )]
        public bool Highlight
        {
            get { return _highlight; }
            set 
            {
                _highlight = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Values below 1, or at or above 5, are ignored without error. For example, 2 doubles the
        /// Toggle indicator from 12 to 24 pixels at scale 1.
        /// </summary>
        [DefaultValue( 1f )]
        public float StyleSize
        {
            get { return _styleSize; }
            set 
            {
                if (value >= 1f && value < 5f)
                {
                    _styleSize = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Read by OnPaint. The setter does not invalidate, so a change shows at the next repaint.
        /// Disabled buttons never draw a shadow.
        /// </summary>
        [DefaultValue( true )]
        public bool TextShadow
        {
            get { return _textShadow; }
            set { _textShadow = value; }
        }

        #endregion
        #region Events
        /// <summary>
        /// Raised by the Checked setter only when the state changes.
        /// </summary>
        public event EventHandler CheckedChanged;
        #endregion        
        #region Methods
        /// <summary>
        /// A Toggle button keeps its current state while pressed, so its sunken look follows only
        /// the checked value. Other types show Pushed until mouse up.
        /// </summary>
        protected override void OnMouseDown( MouseEventArgs mevent )
        {
            base.OnMouseDown( mevent );
            if (_type != ButtonType.Toggle)
                _state = ButtonState.Pushed;
            Invalidate();
        }
        /// <summary>
        /// Wired to Click in the constructor, so both a mouse click and PerformClick flip a Toggle
        /// button.
        /// </summary>
        private void Button_Click( object sender , EventArgs e )
        {
            if (_type == ButtonType.Toggle)
                Checked = !Checked;
        }
        /// <summary>
        /// Captures the current gradient colors, then swaps them in _currStyle so the hover face
        /// runs the opposite way. For example, Action1's SteelBlue-to-Navy face becomes
        /// Navy-to-SteelBlue until OnMouseLeave puts the saved pair back.
        /// </summary>
        protected override void OnMouseEnter( EventArgs eventargs )
        {
            base.OnMouseEnter( eventargs );
            _cColor = _currStyle.BackColor;
            _cColor2 = _currStyle.BackColor2;            
            _currStyle.BackColor = _cColor2;
            _currStyle.BackColor2 = _cColor;
            Invalidate();
        }
        /// <summary>
        /// Restores the pair saved at mouse enter, or the pair last saved by the color setters if
        /// no enter was seen.
        /// </summary>
        protected override void OnMouseLeave( EventArgs eventargs )
        {
            base.OnMouseLeave( eventargs );            
            _currStyle.BackColor2 = _cColor2;
            _currStyle.BackColor = _cColor;
            Invalidate();
        }
        /// <summary>
        /// Returns non-toggle buttons to Normal. A Toggle button's state changes only through the
        /// Click handler.
        /// </summary>
        protected override void OnMouseUp( MouseEventArgs mevent )
        {
            base.OnMouseUp( mevent );
            if (_type != ButtonType.Toggle)
                _state = ButtonState.Normal;
            Invalidate();
        }
        /// <summary>
        /// All text is custom-painted, so a text change needs an explicit repaint.
        /// </summary>
        protected override void OnTextChanged( EventArgs e )
        {
            base.OnTextChanged( e );
            Invalidate();
        }
        /// <summary>
        /// Dividing by the reciprocal is a multiplication, so the factor accumulates over
        /// successive scalings: from 1.0, a factor of 1.25 gives 1.25, and a further 1.2 gives 1.5.
        /// The base call scales the bounds, while this stored factor only sizes the painted icons.
        /// </summary>
        protected override void ScaleControl( SizeF factor , BoundsSpecified specified )
        {
            base.ScaleControl( factor , specified );            
            
            _scaleFactor.Width = factor.Width / ( 1 / _scaleFactor.Width );
            _scaleFactor.Height = factor.Height / ( 1 / _scaleFactor.Height );
        }
        /// <summary>
        /// Paints three layers in order: the state background, then the ButtonType icon on top,
        /// then the text inside _rect2. Each icon case moves the left edge of _rect2 past its icon.
        /// _rect starts as the client rectangle and is reused as the box for each icon.
        /// </summary>
        protected override void OnPaint( PaintEventArgs e )
        {
            LinearGradientBrush _grad = null;
            Rectangle _rect = ClientRectangle;
            Rectangle _rect2 = ClientRectangle;

            // States not listed leave the background unpainted; the brush stays null and the
            // dispose below is skipped.
            switch (_state)
            {
                case ButtonState.Normal:
                    // Raised face: a gradient fill and an outer border in BackColor2, or red when
                    // highlighted. Inside, a white top-left line and a BackColor bottom-right line
                    // form a bevel, followed by a black or red outer shadow.
                    _grad = new LinearGradientBrush( _rect , _currStyle.BackColor , _currStyle.BackColor2 , _GradientMode );
                    e.Graphics.FillRectangle( _grad , _rect );
                    using (Pen _pen = new Pen( _highlight ? Color.Red : _currStyle.BackColor2 , 1f ))
                    {
                        e.Graphics.DrawRectangle( _pen , _rect );

                        _pen.Color = Color.White;
                        e.Graphics.DrawLine( _pen , _rect.X + 1 , _rect.Y + 1 , _rect.X + 1 , _rect.Bottom - 2 );
                        e.Graphics.DrawLine( _pen , _rect.X + 1 , _rect.Y + 1 , _rect.Right - 2 , _rect.Y + 1 );
                        _pen.Color = _currStyle.BackColor;
                        e.Graphics.DrawLine( _pen , _rect.X + 2 , _rect.Bottom - 2 , _rect.Right - 2 , _rect.Bottom - 2 );
                        e.Graphics.DrawLine( _pen , _rect.Right - 2 , _rect.Y + 2 , _rect.Right - 2 , _rect.Bottom - 2 );

                        _pen.Color = _highlight ? Color.Red : Color.Black;
                        // DrawRectangle on the full client rectangle puts its right and bottom
                        // edges one pixel outside the control, so these lines draw the visible
                        // outer edge at Right-1 and Bottom-1.
                        e.Graphics.DrawLine( _pen , _rect.X , _rect.Bottom - 1 , _rect.Right - 1 , _rect.Bottom - 1 );
                        e.Graphics.DrawLine( _pen , _rect.Right - 1 , _rect.Y , _rect.Right - 1 , _rect.Bottom - 1 );
                    }
                    if (Focused)
                    {
                        // Shrinks _rect by 3 on each side, which also moves the starting box that
                        // the Undo arc adjusts below.
                        _rect.Inflate( -3 , -3 );
                        ControlPaint.DrawFocusRectangle( e.Graphics , _rect , Color.WhiteSmoke , Color.Transparent );
                    }
                    break;
                case ButtonState.Pushed:
                case ButtonState.Checked:
                case ButtonState.Flat:
                    // Both gradient ends are BackColor2, which gives a solid, darker fill for
                    // pressed, checked and flat buttons.
                    _grad = new LinearGradientBrush( _rect , _currStyle.BackColor2 , _currStyle.BackColor2 , _GradientMode );
                    e.Graphics.FillRectangle( _grad , _rect );
                    ControlPaint.DrawBorder3D( e.Graphics , ClientRectangle , Border3DStyle.Sunken );
                    break;
            }
            if (_grad != null)
                _grad.Dispose();

            float factorW = _scaleFactor.Width;
            float factorH = _scaleFactor.Height;

            // Types not listed draw no icon. Export, Import and Undo leave _rect2 at the full
            // client width, so their text is aligned across the icon area.
            switch (_type)
            {
                // Indicator: a 12x12 3D border at (5,5), raised when checked, with a 10x10 square
                // inside at (6,6) that is lime when checked and gainsboro otherwise. At scale 1
                // and StyleSize 1 on an 80-wide button, the text box starts at x=13 and is 67
                // wide.
                case ButtonType.Toggle:
                    //background
                    using (Brush brush = new SolidBrush( _state == ButtonState.Checked ? Color.Lime : Color.Gainsboro ))
                    {
                        _rect.X = Convert.ToInt32( 5f * _scaleFactor.Width * _styleSize );
                        _rect.Y = Convert.ToInt32( 5f * _scaleFactor.Height * _styleSize );
                        _rect.Height = Convert.ToInt32( 12f * _scaleFactor.Height * _styleSize );
                        _rect.Width = Convert.ToInt32( 12f * _scaleFactor.Width * _styleSize );
                        ControlPaint.DrawBorder3D( e.Graphics , _rect , _state == ButtonState.Checked ? Border3DStyle.Raised : Border3DStyle.Sunken );
                        _rect.X = Convert.ToInt32( 6f * _scaleFactor.Width * _styleSize );
                        _rect.Y = Convert.ToInt32( 6f * _scaleFactor.Width * _styleSize );
                        _rect.Height = Convert.ToInt32( 10f * _scaleFactor.Height * _styleSize );
                        _rect.Width = Convert.ToInt32( 10f * _scaleFactor.Width * _styleSize );
                        e.Graphics.FillRectangle( brush , _rect );
                    }
                    //text
                    _rect2.X = (int)( 13f * _scaleFactor.Width * _styleSize );
                    _rect2.Width -= _rect2.X;
                    break;
                // A small filled box at (5,15) sits under a larger gradient box at (10,5), and a
                // 3-pixel strip is then outlined at the top of the larger box. Text starts at
                // x=27.
                case ButtonType.OpenPopup:
                    //dots
                    _rect.X = Convert.ToInt32( 5f * _scaleFactor.Width * _styleSize );
                    _rect.Y = Convert.ToInt32( 15f * _scaleFactor.Height * _styleSize );
                    _rect.Height = Convert.ToInt32( 7f * _scaleFactor.Height * _styleSize );
                    _rect.Width = Convert.ToInt32( 12f * _scaleFactor.Width * _styleSize );
                    using (Pen pen = new Pen( Enabled ? Color.White : Color.Gainsboro ))
                    {
                        Brush brush = new SolidBrush( _currStyle.BackColor );
                        e.Graphics.FillRectangle( brush , _rect );
                        e.Graphics.DrawRectangle( pen , _rect );
                        _rect.X = Convert.ToInt32( 10f * _scaleFactor.Width * _styleSize );
                        _rect.Y = Convert.ToInt32( 5f * _scaleFactor.Height * _styleSize );
                        _rect.Height = Convert.ToInt32( 14f * _scaleFactor.Height * _styleSize );
                        _rect.Width = Convert.ToInt32( 16f * _scaleFactor.Width * _styleSize );
                        // When disabled, both gradient ends are DarkGray, so the box is flat gray.
                        brush = new LinearGradientBrush( _rect , ( Enabled ? _currStyle.BackColor : Color.DarkGray ) , 
                            ( Enabled ? _currStyle.BackColor2 : Color.DarkGray ) , LinearGradientMode.Vertical );
                        e.Graphics.FillRectangle( brush , _rect );
                        e.Graphics.DrawRectangle( pen , _rect );
                        _rect.Height = Convert.ToInt32( 3f * _scaleFactor.Height * _styleSize );
                        e.Graphics.DrawRectangle( pen , _rect );
                        brush.Dispose();
                    }
                    //text
                    _rect2.X = (int)( 27f * _scaleFactor.Width * _styleSize );
                    _rect2.Width -= _rect2.X;
                    break;
                // Floppy icon, multiplied by the scale factor only and not by StyleSize.
                case ButtonType.Save:
                    //floppy
                    RectangleF _rectF = new RectangleF();
                    // Centers the 16-unit icon vertically on tall buttons and otherwise pins it 3
                    // units from the top. At scale 1, a height of 30 gives (30-16)/2 = 7; a height
                    // of 20 is not above 22, so the offset is 3.
                    float offset = this.Height > 22 * factorH ? ( this.Height - 16 * factorH ) / 2 : 3 * factorH;
                    _rectF.X = 5 * factorW;
                    _rectF.Y = offset;
                    _rectF.Height = 16 * _scaleFactor.Height;
                    _rectF.Width = 16 * factorW;
                    using (Pen pen = new Pen( Color.White ))
                    {
                        // The body gradient runs from BackColor2 to BackColor, the reverse of the
                        // face. The shutter and label boxes are laid over it at the same vertical
                        // offset.
                        using (_grad = new LinearGradientBrush( _rectF , _currStyle.BackColor2 , _currStyle.BackColor , _GradientMode ))
                        {
                            e.Graphics.FillRectangle( _grad , _rectF );
                            e.Graphics.DrawRectangle( pen , _rectF.X , _rectF.Y , _rectF.Width , _rectF.Height );
                            _rectF.X = 8 * factorW;
                            _rectF.Y = offset;
                            _rectF.Height = 4 * factorH;
                            _rectF.Width = 10 * factorW;
                            Brush brush = new SolidBrush( _currStyle.BackColor );
                            e.Graphics.FillRectangle( brush , _rectF );
                            e.Graphics.DrawRectangle( pen , _rectF.X , _rectF.Y , _rectF.Width , _rectF.Height );
                            _rectF.X = 7 * factorW;
                            _rectF.Y = 7 * factorH + offset;
                            _rectF.Height = 7 * factorH;
                            _rectF.Width = 12 * factorW;

                            brush.Dispose();
                            brush = new SolidBrush( _currStyle.BackColor2 );
                            e.Graphics.FillRectangle( brush , _rectF );
                            e.Graphics.DrawRectangle( pen , _rectF.X , _rectF.Y , _rectF.Width , _rectF.Height );
                            brush.Dispose();
                        }
                    }
                    // Like the icon, the text offset ignores StyleSize: x=15 at scale 1.
                    _rect2.X = (int)( 15f * _scaleFactor.Width );
                    _rect2.Width -= _rect2.X;
                    break;
                // Right-pointing arrow polygon, green when enabled and gray when disabled,
                // outlined in white. The polygon closes from the ninth point back to the first.
                case ButtonType.Export:
                    //arrow
                    using (Pen pen = new Pen( Color.White ))
                    {
                        List<PointF> points = new List<PointF>();
                        points.Add( new PointF( 6 * factorW * _styleSize , 12 * factorH * _styleSize ) );
                        points.Add( new PointF( 16 * factorW * _styleSize , 12 * factorH * _styleSize ) );
                        points.Add( new PointF( 16 * factorW * _styleSize , 8 * factorH * _styleSize ) );
                        points.Add( new PointF( 22 * factorW * _styleSize , 14 * factorH * _styleSize ) );
                        points.Add( new PointF( 16 * factorW * _styleSize , 20 * factorH * _styleSize ) );
                        points.Add( new PointF( 16 * factorW * _styleSize , 16 * factorH * _styleSize ) );
                        points.Add( new PointF( 10 * factorW * _styleSize , 16 * factorH * _styleSize ) );
                        points.Add( new PointF( 10 * factorW * _styleSize , 22 * factorH * _styleSize ) );
                        points.Add( new PointF( 6 * factorW * _styleSize , 22 * factorH * _styleSize ) );
                        using (Brush brush = new SolidBrush( Enabled ? Color.LimeGreen : Color.Gray ))
                            e.Graphics.FillPolygon( brush , points.ToArray() );
                        e.Graphics.DrawPolygon( pen , points.ToArray() );
                    }
                    break;
                // Downward arrow in red, scaled without StyleSize, outlined in white.
                case ButtonType.Import:
                    using (Pen pen = new Pen( Color.White ))
                    {
                        List<PointF> points = new List<PointF>();
                        points.Add( new PointF( 6 * factorW , 8 * factorH ) );
                        points.Add( new PointF( 16 * factorW , 8 * factorH ) );
                        points.Add( new PointF( 16 * factorW , 18 * factorH ) );
                        points.Add( new PointF( 20 * factorW , 18 * factorH ) );
                        points.Add( new PointF( 14 * factorW , 24 * factorH ) );
                        points.Add( new PointF( 8 * factorW , 18 * factorH ) );
                        points.Add( new PointF( 12 * factorW , 18 * factorH ) );
                        points.Add( new PointF( 12 * factorW , 12 * factorH ) );
                        points.Add( new PointF( 6 * factorW , 12 * factorH ) );
                        using (Brush brush = new SolidBrush( Enabled ? Color.Red : Color.Gray ))
                            e.Graphics.FillPolygon( brush , points.ToArray() );
                        e.Graphics.DrawPolygon( pen , points.ToArray() );
                    }
                    break;
                // Magnifier: the 2-pixel handle from (8,8) to (21,21) is drawn first, so the 11x11
                // lens at (5,5), filled diagonally, covers its inner end. Text starts at x=23.
                case ButtonType.Zoom:
                    //circle
                    _rect.X = Convert.ToInt32( 5f * _scaleFactor.Width * _styleSize );
                    _rect.Y = Convert.ToInt32( 5f * _scaleFactor.Height * _styleSize );
                    _rect.Height = Convert.ToInt32( 11f * _scaleFactor.Height * _styleSize );
                    _rect.Width = Convert.ToInt32( 11f * _scaleFactor.Width * _styleSize );
                    using (Pen pen = new Pen( Enabled ? Color.White : Color.Gainsboro , 2 ))
                    {
                        e.Graphics.DrawLine( pen , 8 * _scaleFactor.Width * _styleSize , 8 * _scaleFactor.Width * _styleSize , 21 * _scaleFactor.Width * _styleSize , 21 * _scaleFactor.Width * _styleSize );
                        pen.Width = 1;
                        using (Brush brush = new LinearGradientBrush( _rect , _currStyle.BackColor2 , _currStyle.BackColor , LinearGradientMode.ForwardDiagonal ))
                        {
                            e.Graphics.FillEllipse( brush , _rect );
                            e.Graphics.DrawEllipse( pen , _rect );
                        }
                    }
                    //text
                    _rect2.X = (int)( 23f * _scaleFactor.Width * _styleSize );
                    _rect2.Width -= _rect2.X;
                    break;
                // A vertical line at x=8 from y=7 to 22 with ticks at 7, 12, 17 and 22; the end
                // ticks are 4 wide and the middle ones 2. Text starts at x=10.
                case ButtonType.Scaling:
                    //flag
                    using (Pen pen = new Pen( Enabled ? Color.White : Color.Gainsboro ))
                    {
                        e.Graphics.DrawLine( pen , 8 * _scaleFactor.Width * _styleSize , 7 * _scaleFactor.Height * _styleSize , 8 * _scaleFactor.Width * _styleSize , 22 * _scaleFactor.Height * _styleSize );
                        e.Graphics.DrawLine( pen , 6 * _scaleFactor.Width * _styleSize , 7 * _scaleFactor.Height * _styleSize , 10 * _scaleFactor.Width * _styleSize , 7 * _scaleFactor.Height * _styleSize );
                        e.Graphics.DrawLine( pen , 7 * _scaleFactor.Width * _styleSize , 12 * _scaleFactor.Height * _styleSize , 9 * _scaleFactor.Width * _styleSize , 12 * _scaleFactor.Height * _styleSize );
                        e.Graphics.DrawLine( pen , 7 * _scaleFactor.Width * _styleSize , 17 * _scaleFactor.Height * _styleSize , 9 * _scaleFactor.Width * _styleSize , 17 * _scaleFactor.Height * _styleSize );
                        e.Graphics.DrawLine( pen , 6 * _scaleFactor.Width * _styleSize , 22 * _scaleFactor.Height * _styleSize , 10 * _scaleFactor.Width * _styleSize , 22 * _scaleFactor.Height * _styleSize );
                    }
                    _rect2.X = (int)( 10f * _scaleFactor.Width * _styleSize );
                    _rect2.Width -= _rect2.X;
                    break;
                // The arc box is derived from _rect as the background step left it, not from fixed
                // coordinates, so its size follows the button. For an unfocused 80x30 button, the
                // box becomes X=-1, Y=5, 71x20, and the arc starts at 70 degrees and sweeps 180
                // degrees counterclockwise.
                case ButtonType.Undo:
                    //arc
                    using (Pen pen = new Pen( Enabled ? Color.White : Color.Gainsboro , 3 ))
                    {
                        // Filled arrowhead, 2 pen widths wide and long, drawn at the arc's end
                        // point.
                        pen.CustomEndCap = new AdjustableArrowCap( 2 , 2 , true );
                        _rect.X -= 1;
                        _rect.Y += 5;
                        _rect.Width -= 9;
                        _rect.Height -= 10;
                        e.Graphics.DrawArc( pen , _rect , 70 , -180 );
                    }
                    break;
            }

            // Maps the nine ContentAlignment values onto horizontal (Alignment) and vertical
            // (LineAlignment) placement in _rect2. A new StringFormat starts at Near, Near, which
            // covers any value not listed.
            StringFormat sFormat = new StringFormat();
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                    sFormat.Alignment = StringAlignment.Near;
                    sFormat.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                    sFormat.Alignment = StringAlignment.Center;
                    sFormat.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopRight:
                    sFormat.Alignment = StringAlignment.Far;
                    sFormat.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                    sFormat.Alignment = StringAlignment.Near;
                    sFormat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleCenter:
                    sFormat.Alignment = StringAlignment.Center;
                    sFormat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.MiddleRight:
                    sFormat.Alignment = StringAlignment.Far;
                    sFormat.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                    sFormat.Alignment = StringAlignment.Near;
                    sFormat.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomCenter:
                    sFormat.Alignment = StringAlignment.Center;
                    sFormat.LineAlignment = StringAlignment.Far;
                    break;
                case ContentAlignment.BottomRight:
                    sFormat.Alignment = StringAlignment.Far;
                    sFormat.LineAlignment = StringAlignment.Far;
                    break;
            }
            // Enabled buttons draw their text in ForeColor, optionally over a shadow. Disabled
            // buttons use the etched disabled style and never draw a shadow.
            if (Enabled)
            {
                if (_textShadow)
                {
                    // The offsets accumulate, so the five shadow passes land at (0,1) and (1,0)
                    // with alpha 50, then at (1,1), (0,2) and (2,0) with alpha 20, before the real
                    // text is drawn on top.
                    Rectangle _rect3 = _rect2;
                    Brush _b1 = new SolidBrush( Color.FromArgb( 50 , Color.Black ) );
                    Brush _b2 = new SolidBrush( Color.FromArgb( 20 , Color.Black ) );
                    _rect3.Offset( 0 , 1 );
                    e.Graphics.DrawString( Text , Font , _b1 , _rect3 , sFormat );
                    _rect3.Offset( 1 , -1 );
                    e.Graphics.DrawString( Text , Font , _b1 , _rect3 , sFormat );
                    _rect3.Offset( 0 , 1 );
                    e.Graphics.DrawString( Text , Font , _b2 , _rect3 , sFormat );
                    _rect3.Offset( -1 , 1 );
                    e.Graphics.DrawString( Text , Font , _b2 , _rect3 , sFormat );
                    _rect3.Offset( 2 , -2 );
                    e.Graphics.DrawString( Text , Font , _b2 , _rect3 , sFormat );
                    _b1.Dispose();
                    _b2.Dispose();
                }
                using (Brush brush = new SolidBrush( _currStyle.ForeColor ))
                    e.Graphics.DrawString( Text , Font , brush , _rect2 , sFormat );
            }
            else
                ControlPaint.DrawStringDisabled( e.Graphics , Text , Font , _currStyle.ForeColor , _rect2 , sFormat );
            sFormat.Dispose();
        }

        /// <summary>
        /// A value that is not defined in DialogResult is ignored, and the previous result is kept.
        /// </summary>
        [DefaultValue( typeof( DialogResult ) , "None" )]
        public DialogResult DialogResult
        {
            get
            {
                return _dialogResult;
            }
            set
            {
                if (Enum.IsDefined( typeof( DialogResult ) , value ))
                    _dialogResult = value;
            }
        }
        /// <summary>
        /// IButtonControl callback for default-button status. It updates ButtonBase.IsDefault only
        /// when the value differs.
        /// </summary>
        public void NotifyDefault( bool value )
        {
            if (IsDefault != value)
                IsDefault = value;
        }
        /// <summary>
        /// Raises Click only when the button is enabled; for a Toggle button, this flips Checked
        /// through Button_Click.
        /// </summary>
        public void PerformClick()
        {
            if (Enabled)
                this.OnClick( EventArgs.Empty );
        }
        /// <summary>
        /// components is null unless something assigns it, and in that case the guard skips
        /// disposing it.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion        
        #region Designer code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only suspends and resumes layout; no child components are created.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomButton
            // 
            this.ResumeLayout( false );
        }
        #endregion
    }
}
