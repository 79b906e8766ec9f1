/*
 * A Label that paints its own background and border: a linear gradient from BackColor to
 * BackColor2, or a plain BackColor fill, and a one-pixel rectangle in BorderColor when BorderStyle
 * is FixedSingle. OnPaintBackground fills the client area first, then OnPaint draws the text and
 * finally the border on top of it. The text is drawn by the base Label when Orientation is
 * Horizontal. It is drawn by DrawVerticalText, rotated, when Orientation is Vertical. Every
 * appearance setter except Orientation calls Invalidate, so a change shows up on the next repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Burners.Widgets
{
    [ToolboxBitmap(typeof(Label))]
    public class CustomLabel : Label
    {
        #region Private Fields

        /// <summary>
        /// End colour of the gradient; the start colour is base.BackColor, and GradientMode sets
        /// the direction between the two.
        /// </summary>
        private Color _BackColor2 = Color.WhiteSmoke;
        private LinearGradientMode _GradientMode = LinearGradientMode.Vertical;
        private Color _borderColor = Color.Silver;
        /// <summary>
        /// Holds the style callers see. For FixedSingle this differs from base.BorderStyle, which
        /// is kept at None so that OnPaint can draw the border itself.
        /// </summary>
        private BorderStyle _borderStyle = BorderStyle.FixedSingle;
        /// <summary>
        /// Not initialised, so it starts as Horizontal, the enum's zero value, and text goes
        /// through base.OnPaint until Vertical is chosen.
        /// </summary>
        private Orientation _orientation;
        private bool _isGradientBackground = true;
        private System.ComponentModel.IContainer components;

        #endregion Private Fields

        #region Public Constructors

        public CustomLabel()
        {
            // UserPaint makes OnPaint and OnPaintBackground responsible for all drawing, and
            // DoubleBuffer draws off-screen to avoid flicker on repaint.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            InitializeComponent();

            Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.Point, 0);

            ForeColor = Color.Black;
            BackColor = Color.White;
            // Goes through the shadowing property below, so the native border is switched off and
            // the silver rectangle is drawn in OnPaint instead.
            BorderStyle = BorderStyle.FixedSingle;
            TextAlign = ContentAlignment.MiddleCenter;

            Size = new Size(75, 28);
        }

        #endregion Public Constructors

        #region Public Properties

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

        /// <summary>
        /// The shadowing properties only forward to the base. They let the DefaultValue attributes
        /// match the values the constructor sets, so the designer treats White, Black and
        /// MiddleCenter as unchanged.
        /// </summary>
        [
            Category("Appearance"),
            DefaultValue(typeof(Color), "White")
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
            DefaultValue(typeof(Color), "Black")
        ]
        public new Color ForeColor
        {
            get { return base.ForeColor; }

            set
            {
                base.ForeColor = value;
            }
        }

        [
            Category("Appearance"),
            DefaultValue(typeof(LinearGradientMode), "Vertical")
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
            DefaultValue(typeof(BorderStyle), "FixedSingle")
        ]
        public new BorderStyle BorderStyle
        {
            get { return _borderStyle; }

            set
            {
                _borderStyle = value;

                // FixedSingle is emulated: the native border is removed and OnPaint draws a
                // rectangle in BorderColor. None and Fixed3D are passed through to the Label.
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

        [
            Category("Appearance"),
            DefaultValue(typeof(ContentAlignment), "MiddleCenter")
        ]
        public new ContentAlignment TextAlign
        {
            get { return base.TextAlign; }

            set
            {
                base.TextAlign = value;
            }
        }

        /// <summary>
        /// False paints the background in plain BackColor instead of the gradient.
        /// </summary>
        [
            Category("Appearance"),
            DefaultValue(true)
        ]
        public bool IsGradientBackground
        {
            get { return _isGradientBackground; }

            set
            {
                _isGradientBackground = value;

                Invalidate();
            }
        }

        /// <summary>
        /// The setter stores the value without calling Invalidate, so the new orientation appears
        /// at the next repaint.
        /// </summary>
        [Category("Appearance"),
        DefaultValue(typeof(Orientation), "Orientation")]
        public Orientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }
        #endregion Public Properties

        #region Private Methods

        /// <summary>
        /// DrawVerticalText draws Text with vertical direction, no wrapping and no clipping. It
        /// measures the string and moves the origin by that size, then turns the drawing 180
        /// degrees, so the text reads in the opposite direction from plain vertical layout. It is
        /// used instead of base.OnPaint, so only the text is drawn on this path.
        /// </summary>
        private void DrawVerticalText(PaintEventArgs e)
        {
            //Get Graphics Object 
            Graphics g = e.Graphics;

            //Create Brush with Foreground Color 
            SolidBrush strBrush = new SolidBrush(ForeColor);

            //Create string format settings which define how the string is drawn
            StringFormat strFormat = new StringFormat(StringFormatFlags.DirectionVertical);

            //Add NoWrap, and NoClip flags to right-to-left format (in additon to DirectionVertical) 
            strFormat.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.NoClip;

            //If right-to-left text, use right-to-left format 
            if (RightToLeft == RightToLeft.Yes)
                strFormat.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            else
                strFormat.FormatFlags &= ~StringFormatFlags.DirectionRightToLeft; // Remove right-to-left  

            //Measure the control with current attributes 
            SizeF clipSize = g.MeasureString(Text, Font, Location, strFormat);

            // The transform is put back after the text, so the border drawn next lands on the edges.
            GraphicsState state = g.Save();

            //Adjust the origin so the string is aligned to the right 
            g.TranslateTransform(clipSize.Width, clipSize.Height);

            //Rotate Graphics 180 degrees 
            g.RotateTransform(180);

            // The layout rectangle is interpreted in the rotated coordinate space. It is the whole
            // client area, not the part being repainted, so the text keeps its place.
            g.DrawString(Text, Font, strBrush, ClientRectangle, strFormat);
            // Restoring here matters because OnPaint draws the border right after this method
            // returns; left rotated, the rectangle would land outside the control.
            g.Restore(state);

            strBrush.Dispose();
        }

        #endregion Private Methods

        #region Protected Methods

        /// <summary>
        /// Raises the System.Windows.Forms.Control.Paint event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // In vertical mode base.OnPaint is skipped, so the Label's own text drawing does not
            // overlap the rotated text.
            if (Orientation == Orientation.Vertical)
            {
                DrawVerticalText(e);
            }
            else
            {
                base.OnPaint(e);
            }
            // Compares the shadowed property, so this runs only when the caller chose FixedSingle,
            // the case where base.BorderStyle was set to None.
            if (BorderStyle == BorderStyle.FixedSingle)
            {
                using (Pen p = new Pen(_borderColor))
                {
                    Rectangle r = this.ClientRectangle;
                    // DrawRectangle with a one-pixel pen covers Width+1 by Height+1 pixels. For
                    // the default 75x28 client area the rectangle spans 0..74 by 0..27, keeping
                    // the right and bottom edges visible.
                    r.Height -= 1;
                    r.Width -= 1;

                    e.Graphics.DrawRectangle(p, r);
                }
            }
        }

        /// <summary>
        /// Raises the System.Windows.Forms.Control.PaintBackground event.
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Rectangle rect = this.ClientRectangle;

            // With gradient painting off, the whole client area is filled with base.BackColor and
            // the gradient code is not reached.
            if (!_isGradientBackground)
            {
                using (SolidBrush solid = new SolidBrush(base.BackColor))
                {
                    pevent.Graphics.FillRectangle(solid, rect);
                }
                return;
            }
            // LinearGradientBrush throws for an empty rectangle, which a label in a collapsed or
            // minimized parent can have.
            if (rect.Width <= 0 || rect.Height <= 0) return;
            // Blends from base.BackColor at the start edge to BackColor2 at the end edge; the
            // default Vertical mode runs top to bottom.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, base.BackColor, _BackColor2, _GradientMode))
            {
                pevent.Graphics.FillRectangle(brush, rect);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so normally only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CustomLabel
            //
            this.ResumeLayout(false);
        }

        #endregion Private Methods


    }
}
