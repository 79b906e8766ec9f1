/*
 * A Panel with a gradient background, an optional one-pixel coloured border and a timed wait
 * overlay. ShowWait hides every visible child and records it, docks a single WorkingStateControl
 * over the whole panel and starts a Forms timer. HideWait, called directly or by the timer's Tick,
 * stops the timer, removes the overlay and makes the recorded children visible again. The list of
 * hidden children is the state shared between the two calls. On a timeout, the Tick handler also
 * raises WaitTimedOut after the panel has been restored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using System.Drawing.Drawing2D;

namespace Burners.Widgets
{
    [ToolboxBitmap(typeof(Panel))]
    public class CustomPanel : Panel
    {
        #region Private Fields

        private BorderStyle _borderStyle;
        private Color _BackColor2 = Color.WhiteSmoke;
        private LinearGradientMode _GradientMode = LinearGradientMode.Vertical;
        /// <summary>
        /// One overlay instance is reused on every ShowWait; it is added to and removed from
        /// Controls rather than recreated.
        /// </summary>
        private WorkingStateControl _waitControl = new WorkingStateControl();
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread that owns the panel.
        /// </summary>
        private System.Windows.Forms.Timer _waitTimer = new System.Windows.Forms.Timer();
        private Color _borderColor = Color.Silver;
        /// <summary>
        /// Only the children that ShowWait itself hid. Children that were already invisible are not
        /// listed and stay hidden after HideWait.
        /// </summary>
        private System.Collections.Generic.List<Control> _controlsVisibleOnHide;
        private System.ComponentModel.IContainer components;

        #endregion Private Fields

        /// <summary>
        /// Raised only from the Tick handler, so it is not raised when HideWait is called directly.
        /// </summary>
        public event timedOut WaitTimedOut;

        #region Public Constructors

        public CustomPanel()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            // Tick is wired once here. ShowWait only changes the interval and starts the timer.
            _waitTimer.Tick += _waitTimer_Tick;

            InitializeComponent();

            this.BackColor = Color.White;
        }

        private void _waitTimer_Tick(object sender, EventArgs e)
        {
            // HideWait stops the timer first, so each ShowWait produces at most one Tick and one
            // WaitTimedOut.
            HideWait();

            if (WaitTimedOut != null)
            {
                WaitTimedOut(this, new EventArgs());
            }
        }

        #endregion Public Constructors

        #region Public Methods

        public void ShowWait()
        {
            // Uses a default timeout of 10000 ms, which is 10 seconds.
            ShowWait(10000);
        }

        public void ShowWait(int msInterval)
        {
            // If a wait is already showing, it is ended first. This restores the children it hid
            // and takes the overlay out of Controls, so the loop below neither hides nor records
            // the overlay.
            if (Controls.Contains(_waitControl))
                HideWait();

            _controlsVisibleOnHide = new System.Collections.Generic.List<Control>();

            // Forms timers reject intervals below 1, so msInterval must be positive.
            _waitTimer.Interval = msInterval;

            // Hiding each visible child and recording it is what lets HideWait later restore
            // exactly the ones this call hid.
            foreach (Control c in this.Controls)
            {
                //If the control was visible, then it needs to be made invisible in order
                //to show the _waitControl and track the fact that it was made invisible
                //so that at hide wait it will be made visible again
                if (c.Visible)
                {
                    //threadsafe control modification:
                    if (c.InvokeRequired)
                        c.Invoke((System.Windows.Forms.MethodInvoker)delegate
                        {
                            c.Visible = false;
                        });
                    else
                        c.Visible = false;

                    _controlsVisibleOnHide.Add(c);
                }
            }

            _waitControl.Visible = true;
            _waitControl.Dock = DockStyle.Fill;

            // Docked with Fill, the overlay covers the whole client area once added.
            Controls.Add(_waitControl);

            //Ensure _waitControl is on top
            _waitControl.BringToFront();

            // The countdown starts only after the overlay is in place; when it elapses, Tick calls
            // HideWait.
            _waitTimer.Start();
        }

        public void HideWait()
        {
            //Stop wait timer
            try { _waitTimer.Stop(); }
            catch { }

            // Removing the overlay is skipped when it is not present, so HideWait can be called
            // when no wait is showing.
            if (Controls.Contains(_waitControl))
            {
                //threadsafe control removal
                if (_waitControl.InvokeRequired)
                    _waitControl.Invoke((MethodInvoker)delegate
                {
                    Controls.Remove(_waitControl);
                });
                else
                    Controls.Remove(_waitControl);
            }

            // Null until the first ShowWait or HideWait; afterwards it is always a list, possibly
            // empty.
            if (_controlsVisibleOnHide != null)
            {
                foreach (Control c in _controlsVisibleOnHide)
                {
                    //threadsafe control modification:
                    if (c.InvokeRequired)
                        c.Invoke((System.Windows.Forms.MethodInvoker)delegate
                        {
                            c.Visible = true;
                        });
                    else
                        c.Visible = true;
                }
            }

            // Replacing the list means a second HideWait has nothing left to restore.
            _controlsVisibleOnHide = new System.Collections.Generic.List<Control>();
        }
        #endregion Public Methods

        #region Public Properties

        [
        DefaultValue(typeof(Color), "White"),
        Category("Appearance")
        ]
        public new Color BackColor
        {
            get { return base.BackColor; }

            set
            {
                base.BackColor = value;
            }
        }

        [
            Category("Appearance"),
            DefaultValue(typeof(Color), "WhiteSmoke")
        ]
        public Color BackColor2
        {
            get { return _BackColor2; }

            set
            {
                _BackColor2 = value;

                Invalidate();
            }
        }

        [
            Category("Appearance"),
            DefaultValue(typeof(LinearGradientMode), "Vertical"),
            Description("The gradient direction used to paint the control.")
        ]
        public LinearGradientMode GradientMode
        {
            get { return _GradientMode; }

            set
            {
                _GradientMode = value;

                Invalidate();
            }
        }

        [
            Category("Appearance"),
            DefaultValue(typeof(BorderStyle), "None")
        ]
        public new BorderStyle BorderStyle
        {
            get { return _borderStyle; }

            set
            {
                _borderStyle = value;

                // As in the label, FixedSingle is drawn by OnPaint in BorderColor, while the
                // native border is set to None.
                if (value == BorderStyle.FixedSingle)
                {
                    base.BorderStyle = BorderStyle.None;
                }
                else
                {
                    base.BorderStyle = value;
                }

                Invalidate();
            }
        }

        [
            Category("Appearance"),
            DefaultValue(typeof(Color), "Silver")
        ]
        public Color BorderColor
        {
            get { return _borderColor; }

            set
            {
                _borderColor = value;

                Invalidate();
            }
        }

        #endregion Public Properties

        #region Protected Methods

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // The gradient depends on the client rectangle, so after a resize the whole area is
            // repainted and not only the newly exposed strip.
            this.Invalidate();
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.Paint event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (BorderStyle == BorderStyle.FixedSingle)
            {
                using (Pen p = new Pen(_borderColor))
                {
                    Rectangle r = this.ClientRectangle;
                    // Shrinking by one pixel keeps the right and bottom lines of the one-pixel
                    // rectangle inside the client area.
                    r.Height -= 1;
                    r.Width -= 1;

                    e.Graphics.DrawRectangle(p, r);
                }
            }
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.PaintBackground event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Rectangle rect = this.ClientRectangle;

            // A LinearGradientBrush cannot be built from an empty rectangle, so a collapsed panel
            // skips the fill entirely.
            if (rect.Height > 0 && rect.Width > 0)
            {
                LinearGradientBrush brush = new LinearGradientBrush(rect, base.BackColor, _BackColor2, _GradientMode);

                e.Graphics.FillRectangle(brush, rect);

                brush.Dispose();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// Creates the container that Dispose checks for and disposes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion Private Methods



    }
}
