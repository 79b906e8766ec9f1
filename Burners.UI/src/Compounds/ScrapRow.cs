/*
 * Shows one scrap line as type, weight and percentage, each held directly in a child widget that
 * the properties read and write. The constructors fill these values and a background colour.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Globalization;

namespace Burners.UI.Compounds
{
    public partial class ScrapRow : UserControl
    {        
        public ScrapRow()
        {
            InitializeComponent();
        }        

        /// <summary>
        /// Defaults to white, unlike the WhiteSmoke the designer sets.
        /// </summary>
        public ScrapRow(string scrapType, double weight, double pct)
            : this(scrapType, weight, pct, Color.White)
        {
        }

        public ScrapRow(string scrapType, double weight, double pct, Color backColor)
            : this()
        {
            ScrapType = scrapType;
            Weight = weight;
            Pct = pct;
            BackColor = backColor;
        }

        /// <summary>
        /// Hides the base property so the colour also reaches both labels' primary and secondary
        /// backgrounds; the weight display is left unchanged.
        /// </summary>
        public new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = this.lblType.BackColor = this.lblPct.BackColor = value;
                this.lblType.BackColor2 = this.lblPct.BackColor2 = value;
            }
        }

        public string ScrapType
        {
            get
            {
                return this.lblType.Text;
            }
            set
            {
                this.lblType.Text = value;
            }
        }

        public double Weight
        {
            get
            {
                return this.dplyWeight.DoubleValue;
            }
            set
            {
                this.dplyWeight.Value = value;
            }
        }

        /// <summary>
        /// Stored as invariant text with two decimals, so reading loses precision: setting 3.14159
        /// shows "3.14" and reads back 3.14.
        /// </summary>
        public double Pct
        {
            get
            {
                return Convert.ToDouble(lblPct.Text, CultureInfo.InvariantCulture);
            }
            set
            {
                lblPct.Text = string.Format(CultureInfo.InvariantCulture, "{0:0.00}", value);
            }
        }
    }
}
