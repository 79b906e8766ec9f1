/*
 * Draws a check box by hand instead of relying on the base CheckBox painting. OnPaint clears the
 * control, draws a square box at the top-left corner with the text to its right, and resizes the
 * control to fit both when its own auto-size flag is set. TextHeight, TextWidth and ChbSize feed
 * those layout and size calculations. Text that overflows its area makes OnPaint step the
 * control's Font down until it fits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.Widgets
{
	public class CustomCheckBox : CheckBox
	{
		private System.ComponentModel.IContainer components;

		public CustomCheckBox()
		{
			InitializeComponent();
			// The base AutoSize value is captured into the private flag and then switched off, so
			// the base class never resizes the control and the sizing in OnPaint is the only one
			// applied.
			_autoSize   = base.AutoSize;
			base.AutoSize = false;
		}
        private bool _autoSize = true;
        public override bool AutoSize
        {
            get { return _autoSize; }
            set
            {
                // Only the private flag changes here; Invalidate triggers a repaint, and that
                // paint is where the new size is applied.
                _autoSize = value;
                Invalidate();
            }
        }
		private int TextHeight
		{
			get
			{
				int result = 0;
				if(!string.IsNullOrEmpty(this.Text))
				{
					//Autosize needs to know how high this control must be to
					//display the full string
					using (Graphics graph = this.CreateGraphics())
					{
						// The measured float height is rounded and padded by one pixel; null or
						// empty text yields 0.
						result = Convert.ToInt32(graph.MeasureString(this.Text, this.Font).Height) + 1;
					}
				}
				return result;
			}
		}
		private int TextWidth
		{
			get
			{
				int result = 0;
				if(!string.IsNullOrEmpty(this.Text))
				{
					//Autosize needs to know how wide this control must be to
					//display the full string
					using (Graphics graph = this.CreateGraphics())
					{
						result = Convert.ToInt32(graph.MeasureString(this.Text, this.Font).Width) + 1;
					}
				}
				return result;
			}
		}
		private int ChbSize
		{
			get
			{
				// The box side is the smaller of 20 and the client height and width, e.g. a 100x15
				// client gives a 15-pixel box.
				int result = Math.Min(20, this.ClientRectangle.Height);
				result = Math.Min(result, this.ClientRectangle.Width);
				return result;
			}
		}
        private Color _backColor2 = Color.Transparent;
        public Color BackColor2
        {
            get { return _backColor2; }
            set { _backColor2 = value; }
        }
        private Font _font2 = new System.Drawing.Font("Arial", 12F);
        public Font Font2
        {
            get { return _font2; }
            set { _font2 = value; }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
	        e.Graphics.Clear(BackColor);
	        base.OnPaintBackground(e);
			int chbSize = ChbSize;
	        Rectangle RectCheckbox = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, chbSize, chbSize);
	        // The text area starts 5 pixels right of the box and takes the remaining width and the
	        // full height.
	        Rectangle RectText     = new Rectangle(this.ClientRectangle.X + chbSize + 5, this.ClientRectangle.Y , this.ClientRectangle.Width - chbSize - 5, this.ClientRectangle.Height);

            // Unchecked boxes are drawn Flat; a disabled control adds Inactive to whichever state
            // applies.
            ControlPaint.DrawCheckBox(e.Graphics, RectCheckbox, (Checked ? ButtonState.Checked : ButtonState.Flat) | (Enabled ? ButtonState.Flat : ButtonState.Flat | ButtonState.Inactive));
			
			if(_autoSize)
			{
				int height = Math.Max(15, this.TextHeight);
				// Example: a 15-pixel box and a 60-pixel text width give 15 + 5 + 60 + 1 = 81
				// pixels wide, with the height never below 15.
				int width  = ChbSize + 5 + TextWidth + 1;
				this.Size  = new Size(width, height); 
			}
			if(!string.IsNullOrEmpty(this.Text))
			{
				//adjusts the font so the string fits entirely on the box
				StringFormat sf1 = new System.Drawing.StringFormat();
				sf1.LineAlignment= StringAlignment.Center;
				SizeF sz1 = e.Graphics.MeasureString(this.Text , this.Font , RectText.Width, sf1);
				if(sz1.Height > RectText.Height)
				{
					bool doIt = true;
					// Each pass lowers the size by one point, floored at 1, and stops once the
					// wrapped text fits or after 17 passes; a 12-point font reaches 1 point after
					// 11 passes. The smaller Font stays on the control, so later paints start from
					// it.
					for(int i = 0 ; doIt && (i < /* infinite loop protection */ 17) ; i++)
					{
						float fontsize = Math.Max(1F, this.Font.Size - 1);
						this.Font      = new Font(this.Font.FontFamily, fontsize, this.Font.Style);
						sz1            = e.Graphics.MeasureString(this.Text , this.Font , RectText.Width, sf1);
						doIt           = (sz1.Height > RectText.Height) ;
					}
				}
				// Disabled text uses the fore color at alpha 100 of 255, so it appears faded.
				Color foreColor = this.Enabled ? this.ForeColor : Color.FromArgb(100,this.ForeColor);
				e.Graphics.DrawString(this.Text , this.Font , new SolidBrush(foreColor), RectText, sf1);
			}
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
