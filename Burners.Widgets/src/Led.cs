using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Burners.Widgets
{
    /// <summary>
    /// Round two-state lamp. Active lights it in LedColor; BlinkActive makes it alternate between
    /// lit and unlit every half second, whatever Active says. The two-colour values (GreenRed,
    /// RedGreen) show the second colour instead of a dark lamp when unlit.
    /// </summary>
    [DefaultEvent( "Click" )]
    public class Led : Control
    {
        #region Member vars

        const int BlinkPeriod = 500;

        bool _active;
        bool _blinkActive;
        LedColor _ledColor = LedColor.Green;
        Timer _blinkTimer;

        #endregion

        public Led()
        {
            SetStyle( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
            BackColor = Color.Transparent;
            Size = new Size( 24, 24 );

            _blinkTimer = new Timer();
            _blinkTimer.Interval = BlinkPeriod;
            _blinkTimer.Tick += delegate { Invalidate(); };
        }

        [DefaultValue( false )]
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                Invalidate();
            }
        }

        [DefaultValue( false )]
        public bool BlinkActive
        {
            get { return _blinkActive; }
            set
            {
                _blinkActive = value;
                _blinkTimer.Enabled = value;
                Invalidate();
            }
        }

        [DefaultValue( typeof( LedColor ), "Green" )]
        public LedColor LedColor
        {
            get { return _ledColor; }
            set
            {
                _ledColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The blink phase is taken from the clock, so every blinking lamp flashes in step and a
        /// repaint at any time shows the right phase.
        /// </summary>
        bool IsLit
        {
            get
            {
                if( _blinkActive )
                    return ( Environment.TickCount & int.MaxValue ) / BlinkPeriod % 2 == 0;
                return _active;
            }
        }

        Color CurrentColor
        {
            get
            {
                bool lit = IsLit;
                switch( _ledColor )
                {
                    case LedColor.GreenRed:
                        return lit ? Color.Lime : Color.Red;
                    case LedColor.RedGreen:
                        return lit ? Color.Red : Color.Lime;
                }

                Color on;
                switch( _ledColor )
                {
                    case LedColor.Red: on = Color.Red; break;
                    case LedColor.Amber: on = Color.Orange; break;
                    case LedColor.Yellow: on = Color.Yellow; break;
                    default: on = Color.Lime; break;
                }
                // Unlit: the same hue at a quarter of its brightness.
                return lit ? on : Color.FromArgb( on.R / 4, on.G / 4, on.B / 4 );
            }
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int d = Math.Min( ClientSize.Width, ClientSize.Height ) - 2;
            if( d <= 0 )
                return;
            Rectangle r = new Rectangle( ( ClientSize.Width - d ) / 2, ( ClientSize.Height - d ) / 2, d, d );

            using( Brush b = new SolidBrush( CurrentColor ) )
                e.Graphics.FillEllipse( b, r );
            // A small highlight up-left gives the lamp its glass look.
            Rectangle hl = new Rectangle( r.X + d / 5, r.Y + d / 6, d / 4, d / 5 );
            using( Brush b = new SolidBrush( Color.FromArgb( 140, Color.White ) ) )
                e.Graphics.FillEllipse( b, hl );
            using( Pen p = new Pen( Color.FromArgb( 64, 64, 64 ) ) )
                e.Graphics.DrawEllipse( p, r );
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
                _blinkTimer.Dispose();

            base.Dispose( disposing );
        }
    }
}
