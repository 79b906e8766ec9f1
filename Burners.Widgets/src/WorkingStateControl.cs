/*
 * Shows an animated wait image on a panel with a transparent window style, leaving the background
 * unpainted so content beneath stays visible. The image's drawing point sits near the client
 * centre, set in the constructor and recomputed on every resize. The first paint starts the image
 * animation; each frame change then invalidates the control, so the next paint advances the frame
 * and draws it, forming a repaint loop. InvalidateEx lets derived classes redraw the image area
 * through the parent instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Burners.Widgets.Properties;
using System.Drawing.Drawing2D;

namespace Burners.Widgets
{
    public class WorkingStateControl : Panel
    {
        #region Private Attributes
        private bool _showEscLegend;
        /// <summary>
        /// Set once the animation is registered so later paints do not register the image again.
        /// </summary>
        private bool _imageAnimated;
        private Point _picCenter = new Point(0, 0);
        /// <summary>
        /// The animated image drawn on each paint and the one handed to ImageAnimator.
        /// </summary>
        private Image _pleaseWaitImage = Resources.Wait;
        #endregion

        #region Constructor
        public WorkingStateControl()
        {
            // Uses the size at construction time; OnSizeChanged keeps the point current after
            // resizes. The fixed offsets move the image's top-left corner up and left of the
            // centre.
            _picCenter = new Point(ClientRectangle.Width / 2 - 44, ClientRectangle.Height / 2 - 41);
        }
        #endregion

        #region Public attributes
        [DefaultValue(false)]
        public bool ShowPressEscLegend
        {
            get { return _showEscLegend; }
            set { _showEscLegend = value; }
        }
        #endregion

        #region Protected overridden methods
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parms = base.CreateParams;
                parms.ExStyle |= 0x20; // WS_EX_TRANSPARENT
                return parms;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            _picCenter = new Point(ClientRectangle.Width / 2 - 44, ClientRectangle.Height / 2 - 41);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            AnimatePleaseWait();

            // Advances the image to its current frame before drawing; without it the same frame
            // would be drawn every time.
            ImageAnimator.UpdateFrames();

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            e.Graphics.DrawImage(_pleaseWaitImage, _picCenter);
        }

        private void OnFrameChanged(object sender, EventArgs e)
        {
            // Triggers OnPaint, which updates and draws the new frame.
            Invalidate();
        }

        private void AnimatePleaseWait()
        {
            if (!_imageAnimated)
            {
                ImageAnimator.Animate(_pleaseWaitImage, OnFrameChanged);
                _imageAnimated = true;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // do nothing while painting background
            // we need to avoid screen flickering 
            // and BTW we have transparent background
        }
        #endregion

        #region Protected methods
        protected void InvalidateEx()
        {
            if (Parent == null)
            {
                return;
            }
            // works around the problem of patchy paint
            Rectangle rc = new Rectangle(_picCenter, new Size(64, 64));
            // Invalidating the parent, children included, repaints what lies behind the
            // transparent control within a 64-by-64 area at the image position.
            Parent.Invalidate(rc, true);
        }
        #endregion
    }
}
