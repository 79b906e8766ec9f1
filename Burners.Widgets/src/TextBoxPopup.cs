/*
 * Shows text read-only in a modal box, with a button that copies the text to the clipboard.
 */
using System;
using System.Windows.Forms;

namespace Burners.Widgets
{
    public partial class TextBoxPopup : System.Windows.Forms.Form
    {
        /// <summary>
        /// A null or empty caption falls back to "Burners", the same title the designer sets.
        /// </summary>
        private TextBoxPopup(string caption, string text)
        {
            InitializeComponent();
            //
            this.Text = string.IsNullOrEmpty(caption) ? "Burners" : caption;
            this.rtbText.Text = text;
        }

        public static void Show(string text)
        {
            Show(text, string.Empty);
        }

        public static void Show(string text, string caption)
        {
            // The form is disposed right after the modal loop ends, so each call uses a fresh
            // instance.
            TextBoxPopup frm = new TextBoxPopup(caption, text);
            frm.ShowDialog();
            frm.Dispose();
        }

        private void btnCopyToClipboard_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(this.rtbText.Text);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
