/*
 * Draws a plain electrode bar: a horizontal grey gradient filling the whole client area on a
 * transparent-capable control. It holds no data or state beyond its size.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Burners.Widgets.Data
{
    public class Electrode : Control
    {
        IContainer components;

        public Electrode()
        {
            // SupportsTransparentBackColor has to be on before the Color.Transparent assignment
            // below, which WinForms rejects otherwise.
            SetStyle( ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true );
            InitializeComponent();

            BackColor = Color.Transparent;
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            Rectangle rect = new Rectangle( 0, 0, Width, Height );

            // Raises the Paint event first, so anything subscribers draw is then covered by the
            // gradient fill.
            base.OnPaint( e );

            Graphics graph = e.Graphics;
            using( LinearGradientBrush grad = new LinearGradientBrush( rect, Color.Gray, Color.DarkGray, LinearGradientMode.Horizontal ) )
            {
                // Puts DarkGray at 40% of the width and fades to Gray at both edges. For a
                // 100-pixel-wide control, the darkest column is near x = 40.
                grad.SetBlendTriangularShape( 0.4f );
                graph.FillRectangle( grad, rect );
            }
        }        

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout( false );
        }
    }
}
