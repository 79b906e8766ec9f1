/*
 * Extends CustomLabel with a 500 ms timer that flips a flag and repaints. While the flag is set,
 * the background is painted in plain BlinkColor2 instead of the base background. The timer runs
 * only while the label is visible and outside the designer, and each visibility change resets the
 * label to the normal background. The control owns the timer and disposes it with itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.Widgets
{
    /// <summary>
    /// Warning label that blinks while it is visible: every half second its background switches
    /// between the usual gradient and plain BlinkColor2.
    /// </summary>
    public class BlinkingLabel : CustomLabel
    {
        private Color _blinkColor2 = Color.Red;
        private bool _blinkOn;
        private Timer _timer;

        public BlinkingLabel()
        {
            _timer = new Timer();
            _timer.Interval = 500;
            _timer.Tick += delegate
            {
                // Each tick toggles the flag, so one full on-and-off cycle takes one second.
                _blinkOn = !_blinkOn;
                Invalidate();
            };
        }

        [Category( "Appearance" )]
        [DefaultValue( typeof( Color ), "Red" )]
        public Color BlinkColor2
        {
            get { return _blinkColor2; }
            set
            {
                _blinkColor2 = value;
                Invalidate();
            }
        }

        protected override void OnVisibleChanged( EventArgs e )
        {
            base.OnVisibleChanged( e );
            _timer.Enabled = Visible && !DesignMode;
            // The reset makes a label that is shown again start on the normal background.
            _blinkOn = false;
        }

        protected override void OnPaintBackground( PaintEventArgs pevent )
        {
            if( _blinkOn )
            {
                using( Brush b = new SolidBrush( _blinkColor2 ) )
                    pevent.Graphics.FillRectangle( b, ClientRectangle );
                // Returning here skips the base background, so it is not painted over the flat
                // colour.
                return;
            }
            base.OnPaintBackground( pevent );
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
                _timer.Dispose();
            base.Dispose( disposing );
        }
    }
}
