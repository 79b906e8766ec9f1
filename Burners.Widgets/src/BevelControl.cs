/*
 * Paints the bevel shape chosen by BevelType using two pens, white and ShadowColor, which swap
 * between the top-left and bottom-right edges depending on the style. Box-like kinds are filled
 * with BackColor first and then edged through DrawEdges, which draws the top and left with one pen
 * and the bottom and right with the other. Each property setter invalidates, and ResizeRedraw
 * repaints after a resize, since every shape is placed from the client size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.Widgets
{
    /// <summary>
    /// Decorative bevel: a box, frame or line drawn with a light edge and a ShadowColor edge.
    /// Lowered puts the shadow on the top-left, Raised and Outset on the bottom-right. The box
    /// kinds fill the inside with BackColor, so a bevel also serves as a colour swatch.
    /// </summary>
    [DefaultEvent( "Click" )]
    public class BevelControl : Control
    {
        private BevelType _bevelType = BevelType.Box;
        private BevelStyle _bevelStyle = BevelStyle.Lowered;
        private Color _shadowColor = SystemColors.ControlDark;

        public BevelControl()
        {
            SetStyle( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true );
            Size = new Size( 50, 50 );
            // A bevel is decoration and takes no keyboard focus.
            TabStop = false;
        }

        [DefaultValue( typeof( BevelType ), "Box" )]
        public BevelType BevelType
        {
            get { return _bevelType; }
            set
            {
                _bevelType = value;
                Invalidate();
            }
        }

        [DefaultValue( typeof( BevelStyle ), "Lowered" )]
        public BevelStyle BevelStyle
        {
            get { return _bevelStyle; }
            set
            {
                _bevelStyle = value;
                Invalidate();
            }
        }

        [DefaultValue( typeof( Color ), "ControlDark" )]
        public Color ShadowColor
        {
            get { return _shadowColor; }
            set
            {
                _shadowColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            Rectangle r = ClientRectangle;
            // Spacer draws nothing, so only the background shows.
            if( r.Width <= 0 || r.Height <= 0 || _bevelType == BevelType.Spacer )
                return;
            // Shrinking by one pixel makes r.Right and r.Bottom the last drawable column and row:
            // on a 50 by 50 control both become 49, so lines drawn there stay inside.
            r.Width -= 1;
            r.Height -= 1;

            // BevelType Down is lowered whatever BevelStyle says, and every style other than
            // Lowered puts white on the top-left.
            bool lowered = _bevelStyle == BevelStyle.Lowered || _bevelType == BevelType.Down;
            Color topLeft = lowered ? _shadowColor : Color.White;
            Color bottomRight = lowered ? Color.White : _shadowColor;

            using( Pen tl = new Pen( topLeft ) )
            using( Pen br = new Pen( bottomRight ) )
            {
                switch( _bevelType )
                {
                    case BevelType.HorizontalLine:
                        // The line pair is two pixels tall: the top-left pen on the middle row and
                        // the bottom-right pen just below it. For a height of 50, r.Height is 49
                        // and y = 24, so the lines fall on rows 24 and 25.
                        int y = r.Height / 2;
                        e.Graphics.DrawLine( tl, 0, y, r.Right, y );
                        e.Graphics.DrawLine( br, 0, y + 1, r.Right, y + 1 );
                        break;

                    case BevelType.VerticalLine:
                    case BevelType.Vertical:
                        int x = r.Width / 2;
                        e.Graphics.DrawLine( tl, x, 0, x, r.Bottom );
                        e.Graphics.DrawLine( br, x + 1, 0, x + 1, r.Bottom );
                        break;

                    case BevelType.BottomRight:
                        // Only the bottom-right pen is used, so this kind shows just one edge
                        // colour along the bottom and right.
                        e.Graphics.DrawLine( br, 0, r.Bottom, r.Right, r.Bottom );
                        e.Graphics.DrawLine( br, r.Right, 0, r.Right, r.Bottom );
                        break;

                    case BevelType.Rectangle:
                        // Rectangle ignores BevelStyle: it draws a flat ShadowColor outline around
                        // the BackColor fill.
                        using( Brush b = new SolidBrush( BackColor ) )
                            e.Graphics.FillRectangle( b, r );
                        using( Pen p = new Pen( _shadowColor ) )
                            e.Graphics.DrawRectangle( p, r );
                        break;

                    case BevelType.Frame:
                        // Etched frame: the edge pair twice, the inner one reversed.
                        DrawEdges( e.Graphics, tl, br, r );
                        // Inflating by -1 moves every edge one pixel inward, so the inner pair
                        // sits directly inside the outer one.
                        r.Inflate( -1, -1 );
                        DrawEdges( e.Graphics, br, tl, r );
                        break;

                    default:
                        // Box, M, Hard, ThickBevel, Down: a filled box with a bevelled edge,
                        // two pixels wide for Hard and ThickBevel.
                        using( Brush b = new SolidBrush( BackColor ) )
                            e.Graphics.FillRectangle( b, r );
                        DrawEdges( e.Graphics, tl, br, r );
                        if( _bevelType == BevelType.Hard || _bevelType == BevelType.ThickBevel )
                        {
                            // A second pass one pixel inward makes the edge two pixels wide.
                            r.Inflate( -1, -1 );
                            DrawEdges( e.Graphics, tl, br, r );
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The top and left lines take the first pen and the bottom and right lines the second.
        /// Because the second pen is drawn last, it covers the top-right and bottom-left corners.
        /// </summary>
        private static void DrawEdges( Graphics g, Pen topLeft, Pen bottomRight, Rectangle r )
        {
            g.DrawLine( topLeft, r.Left, r.Top, r.Right, r.Top );
            g.DrawLine( topLeft, r.Left, r.Top, r.Left, r.Bottom );
            g.DrawLine( bottomRight, r.Left, r.Bottom, r.Right, r.Bottom );
            g.DrawLine( bottomRight, r.Right, r.Top, r.Right, r.Bottom );
        }
    }
}
