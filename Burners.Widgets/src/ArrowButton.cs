/*
 * Draws a button with a vertical two-colour gradient and a filled triangle pointing in Direction.
 * The mouse handlers keep two flags that OnPaint reads: the pushed state and the hover flag. When
 * pushed, the button is filled plain BackColor2 with a sunken border. When hovered and enabled,
 * the gradient is reversed, and a disabled button greys the arrow. The colour and direction
 * setters invalidate, so a change shows on the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Burners.Widgets
{
    /// <summary>
    /// Gradient button showing a triangle that points in Direction. Hovering reverses the
    /// gradient, pressing shows it sunken, and a disabled button draws a grey arrow.
    /// </summary>
    [DefaultEvent( "Click" )]
    public class ArrowButton : ButtonBase
    {
        private Color _backColor1 = Color.DimGray;
        private Color _backColor2 = Color.Black;
        private ArrowButtonDirection _direction = ArrowButtonDirection.Right;
        /// <summary>
        /// Only Pushed and Normal are used: mouse down sets Pushed and mouse up sets it back.
        /// </summary>
        private ButtonState _state = ButtonState.Normal;
        /// <summary>
        /// True while the pointer is over the button; it is only stored here, and OnPaint picks it
        /// up on its next run.
        /// </summary>
        private bool _hl;

        public ArrowButton()
        {
            // Each tap raises its own Click, as with CustomButton.
            SetStyle( ControlStyles.StandardDoubleClick, false );
            // UserPaint hands all drawing to OnPaint, and double buffering keeps the frequent
            // invalidates from the mouse handlers from flickering.
            SetStyle( ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
            Size = new Size( 30, 30 );
            Cursor = Cursors.Hand;
        }

        [Category( "Appearance" )]
        [DefaultValue( typeof( Color ), "DimGray" )]
        public Color BackColor1
        {
            get { return _backColor1; }
            set
            {
                _backColor1 = value;
                Invalidate();
            }
        }

        [Category( "Appearance" )]
        [DefaultValue( typeof( Color ), "Black" )]
        public Color BackColor2
        {
            get { return _backColor2; }
            set
            {
                _backColor2 = value;
                Invalidate();
            }
        }

        [Category( "Appearance" )]
        [DefaultValue( typeof( ArrowButtonDirection ), "Right" )]
        public ArrowButtonDirection Direction
        {
            get { return _direction; }
            set
            {
                _direction = value;
                Invalidate();
            }
        }

        protected override void OnMouseDown( MouseEventArgs mevent )
        {
            base.OnMouseDown( mevent );
            _state = ButtonState.Pushed;
            Invalidate();
        }

        protected override void OnMouseUp( MouseEventArgs mevent )
        {
            base.OnMouseUp( mevent );
            _state = ButtonState.Normal;
            Invalidate();
        }

        protected override void OnMouseEnter( EventArgs eventargs )
        {
            _hl = true;
            base.OnMouseEnter( eventargs );
        }

        protected override void OnMouseLeave( EventArgs eventargs )
        {
            _hl = false;
            base.OnMouseLeave( eventargs );
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            Rectangle rect = ClientRectangle;
            // A zero-size client area would give LinearGradientBrush an empty rectangle, which it
            // rejects, so painting stops early.
            if( rect.Width <= 0 || rect.Height <= 0 )
                return;

            if( _state == ButtonState.Pushed )
            {
                using( Brush b = new SolidBrush( _backColor2 ) )
                    e.Graphics.FillRectangle( b, rect );
                ControlPaint.DrawBorder3D( e.Graphics, rect, Border3DStyle.Sunken );
            }
            else
            {
                // Hovering an enabled button swaps the two colours, so the gradient runs from
                // BackColor2 at the top to BackColor1 at the bottom.
                using( LinearGradientBrush b = _hl && Enabled
                    ? new LinearGradientBrush( rect, _backColor2, _backColor1, LinearGradientMode.Vertical )
                    : new LinearGradientBrush( rect, _backColor1, _backColor2, LinearGradientMode.Vertical ) )
                    e.Graphics.FillRectangle( b, rect );
                ControlPaint.DrawBorder3D( e.Graphics, rect, Border3DStyle.RaisedInner );
            }

            // The triangle fills the middle half of the smaller side.
            int s = Math.Min( rect.Width, rect.Height ) / 4;
            // With the default 30 by 30 size, s = 30 / 4 = 7 and c = (15, 15), so a Right arrow
            // has its tip at (22, 15) and its base from (8, 8) to (8, 22).
            Point c = new Point( rect.Width / 2, rect.Height / 2 );
            Point[] arrow;
            switch( _direction )
            {
                case ArrowButtonDirection.Up:
                    arrow = new Point[] { new Point( c.X, c.Y - s ), new Point( c.X + s, c.Y + s ), new Point( c.X - s, c.Y + s ) };
                    break;
                case ArrowButtonDirection.Down:
                    arrow = new Point[] { new Point( c.X - s, c.Y - s ), new Point( c.X + s, c.Y - s ), new Point( c.X, c.Y + s ) };
                    break;
                case ArrowButtonDirection.Left:
                    arrow = new Point[] { new Point( c.X - s, c.Y ), new Point( c.X + s, c.Y - s ), new Point( c.X + s, c.Y + s ) };
                    break;
                // Right and any other value land here, so an undefined Direction draws a
                // right-pointing arrow.
                default:
                    arrow = new Point[] { new Point( c.X + s, c.Y ), new Point( c.X - s, c.Y - s ), new Point( c.X - s, c.Y + s ) };
                    break;
            }
            // Anti-aliasing is set after the background and border are drawn, so only the slanted
            // triangle edges are smoothed.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using( Brush b = new SolidBrush( Enabled ? Color.White : Color.Gray ) )
                e.Graphics.FillPolygon( b, arrow );
        }
    }
}
