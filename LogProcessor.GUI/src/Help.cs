using System;
using System.Windows.Forms;

namespace LogProcessor.GUI.Configuration
{
    /// <summary>
    /// Shows the HTML quick guide that the configuration panels link to.
    /// </summary>
    public partial class Help : Form
    {
        public Help()
        {
            InitializeComponent();
        }

        public Uri Url
        {
            get { return webBrowser.Url; }
            set { webBrowser.Url = value; }
        }
    }
}
