#region Usings

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

#endregion

namespace Burners.Widgets
{
    public class CustomRadioButton : RadioButton
    {
        /// <summary>
        /// This is the AutoSize value callers see. base.AutoSize stays false so the base never
        /// resizes the control, and OnPaint does the sizing instead.
        /// </summary>
        private bool _autoSize = true;

        #region CTORS
        public CustomRadioButton()
        {
            InitializeComponent();
            // The base default is captured before it is switched off.
            _autoSize = base.AutoSize;
            base.AutoSize = false;
            this.BackColor = Color.Transparent;
            this.ForeColor = Color.Black;
        }
        #endregion CTORS

        #region OVERRIDES PROPERTIES

        /// <summary>
        /// Gets or sets a value indicating whether the Control is automatically resized to fit its contents.
        /// </summary>
        public override bool AutoSize
        {

            get
            {

                return _autoSize;

            }

            set
            {

                // This only takes effect at the next paint. base.AutoSize is left untouched.
                _autoSize = (bool)value;


            }

        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Gets the height of the control's Text property, rounded up.
        /// </summary>
        /// <remarks>
        /// This will get the Text height, rounded up.  If the text height was
        /// 11.33, it would return 12.  This is used during the OnPaint method
        /// so that the control is nice and square inside the panel.  By making the
        /// control bounded by squares, we can make the drawing of the control easier.
        /// </remarks>
        private int TextHeight
        {
            get
            {
                int _intTextHeight = 0;
                // Only caluclate the string height if the contol is set to show text.
                if (!string.IsNullOrEmpty(this.Text))
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        double d = Convert.ToDouble(g.MeasureString(this.Text, this.Font).Height);

                        // Convert.ToInt32 rounds to the nearest integer, then one is added. So
                        // 11.33 gives 12, but 11.6 gives 13.
                        _intTextHeight = Convert.ToInt32(d) + 1;
                    }
                }
                return _intTextHeight;
            }
        }

        /// <summary>
        /// Gets the width of the control's Text property, rounded up.
        /// </summary>
        /// <remarks>
        /// This will get the Text width, rounded up.  If the text height was
        /// 15.2, it would return 16.  This is used during the OnPaint method
        /// to allow the control to actually show the full control text.
        /// </remarks>
        private int TextWidth
        {
            get
            {
                int _intTextWidth = 0;
                // Only caluclate the string width if the contol is set to show text.
                if (!string.IsNullOrEmpty(this.Text))
                {
                    using (Graphics g = this.CreateGraphics())
                    {
                        double d = Convert.ToDouble(g.MeasureString(this.Text, this.Font).Width);

                        // The same rounding applies here. A width of 15.2 gives 16, and 15.7 gives
                        // 17.
                        _intTextWidth = Convert.ToInt32(d) + 1;
                    }
                }
                return _intTextWidth;
            }
        }
        #endregion PRIVATE METHODS

        #region OVERRIDES

        protected override void OnPaint(PaintEventArgs pe)
        {
            const int MARGIN = 5;
            const int MINHEIGHT = 15;
            const int DIAMETER = 22;

            Color BgColor;

            BgColor = this.BackColor;

            Graphics g = pe.Graphics;
            // The control is cleared with BackColor first, then base background painting goes over
            // it before the glyph is drawn.
            g.Clear(BgColor);

            base.OnPaintBackground(pe);

            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // X is the ring diameter, at most 22. Y is the dot diameter, at most 12. Xa and Ya
            // centre the dot inside the ring. For a height of 28: X=22, Y=12, and the offset is
            // (22−12)/2=5. For a height of 15: X=13, Y=5, and the offset is 4.
            int X = Math.Min(DIAMETER, this.ClientRectangle.Height - 2);
            int Y = Math.Min(DIAMETER - 10, this.ClientRectangle.Height - 10);
            int Xa = this.ClientRectangle.X + ((X - Y) / 2);
            int Ya = this.ClientRectangle.Y + ((X - Y) / 2);

            Rectangle induv = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, X, X);
            Rectangle sed = new Rectangle(Xa, Ya, Y, Y);
            // A transparent ForeColor falls back to black. When the control is disabled the colour
            // gets alpha 100 of 255.
            Color col1 = (this.ForeColor != Color.Transparent) ? ((this.Enabled) ? this.ForeColor : Color.FromArgb(100, this.ForeColor)) : ((this.Enabled) ? Color.Black : Color.FromArgb(100, Color.Black));

            SolidBrush colorbrush = new SolidBrush(col1);

            Pen colorpen = new Pen(col1);

            #region ring
            //Draw Ring Outline
            g.DrawEllipse(colorpen, induv);
            #endregion ring

            #region check
            //Draw Check if Control is Checked:=true
            if (this.Checked)
            {
                g.FillEllipse(colorbrush, sed);
            }
            #endregion check

            #region Text
            //Draw Text String if a value is set
            if (!string.IsNullOrEmpty(this.Text))
            {
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;

                // The text starts MARGIN (5 px) right of the ring, fills the rest of the width and
                // is centred vertically.
                Rectangle strRct = new Rectangle(this.ClientRectangle.X + X + MARGIN, this.ClientRectangle.Y, this.ClientRectangle.Width - X - MARGIN, this.ClientRectangle.Height);
                pe.Graphics.DrawString(this.Text, this.Font, colorbrush, strRct, format);
            }

            //If the control is set to AutoSize, adjust the size of the control to
            //be able to fit the entire text string to the string.
            if (_autoSize)
            {
                //Calculate the height, properly accounting for a minimumvalue so it is
                //not too short.
                int _intHeight = Math.Max(MINHEIGHT, TextHeight);

                //Calcualte the width of the control so that the full text will be displayed.
                //Using X as the glyph width, then we add the MARGIN space, and
                //then the actual text width, then add 1, since TextWidth just rounds and does
                //not actually add one more to the width as it is needed to be spaced correctly when
                //drawing the control.
                int _intWidth = (int)(X + MARGIN + TextWidth + 1);

                //Resize the textbox to exactly fit the text so nothing is hidden.
                this.Size = new Size(_intWidth, _intHeight);
            }
            #endregion Text

            colorbrush.Dispose();
            colorpen.Dispose();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion OVERRIDES

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
