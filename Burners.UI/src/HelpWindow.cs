/*
 * A window whose whole client area is a web browser; Navigate passes the address given straight to
 * that browser.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.UI
{
    /// <summary>
    /// Shows a page of the users manual.
    /// </summary>
    public class HelpWindow : Form
    {
        private WebBrowser webBrowser;

        public HelpWindow()
        {
            InitializeComponent();
        }

        public void Navigate(string url)
        {
            webBrowser.Navigate(url);
        }

        private void InitializeComponent()
        {
            this.webBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser
            // 
            this.webBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser.Name = "webBrowser";
            // 
            // HelpWindow
            // 
            this.ClientSize = new System.Drawing.Size(800, 700);
            this.Controls.Add(this.webBrowser);
            this.Name = "HelpWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.ResumeLayout(false);
        }
    }
}
