/*
 * Modal editor for a ZedGraph TextObj. Edit copies the object's text, font and colour into a text
 * box, shows the dialog, and on OK writes the edited values back. The keyboard and font buttons
 * change only the text box, which serves as the working copy until then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZedGraph;

namespace Burners.Widgets
{
    public partial class TextObjEditorPopup : Form, IGraphObjectEditor
    {
        public TextObjEditorPopup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns a new form on every access, not a shared instance.
        /// </summary>
        public static TextObjEditorPopup Default
        {
            get
            {
                return new TextObjEditorPopup();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnKeyboard_Click(object sender, EventArgs e)
        {
            // The text box keeps its text unless the keyboard capture returns OK.
            KeyboardResult result = Keyboard.CaptureString(string.Empty, this.txtString.Text,
                255);
            if (result.DialogResult == DialogResult.OK)
            {
                this.txtString.Text = result.GetStringValue();
            }
        }

        private void btnPreferences_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current font and colour. ShowColor is on in the designer,
            // so the colour is picked here too.
            this.fontDialog.Color = this.txtString.ForeColor;
            this.fontDialog.Font = this.txtString.Font;
            DialogResult dResult = this.fontDialog.ShowDialog();
            if (dResult == DialogResult.OK)
            {
                this.txtString.Font = this.fontDialog.Font;
                this.txtString.ForeColor = this.fontDialog.Color;
            }
        }

        #region IGraphObjectEditor 成員

        public DialogResult Edit(GraphObj obj)
        {
            // If obj is not a TextObj, the cast gives null, the first access throws, and the catch
            // returns Abort; any other exception ends the same way.
            TextObj txtObj = obj as TextObj;
            try
            {
                FontStyle newStyle = FontStyle.Regular;
                this.txtString.Text = txtObj.Text;
                // Bold starts the style, and italic and underline are OR-ed in, so a bold
                // underlined spec gives Bold | Underline.
                if (txtObj.FontSpec.IsBold)
                {
                    newStyle = FontStyle.Bold;
                }
                if (txtObj.FontSpec.IsItalic)
                    newStyle |= FontStyle.Italic;
                if (txtObj.FontSpec.IsUnderline)
                    newStyle |= FontStyle.Underline;
                Font ft = new Font(txtObj.FontSpec.Family,
                    txtObj.FontSpec.Size, newStyle);
                this.txtString.Font = ft;
                this.txtString.ForeColor = txtObj.FontSpec.FontColor;
                DialogResult dr = ShowDialog();
                // On Cancel the TextObj is left as it was.
                if (dr == DialogResult.OK)
                {
                    txtObj.Text = this.txtString.Text;
                    txtObj.FontSpec.Size = this.txtString.Font.Size;
                    txtObj.FontSpec.FontColor = this.txtString.ForeColor;
                    txtObj.FontSpec.Family = this.txtString.Font.FontFamily.Name;
                    txtObj.FontSpec.IsBold = this.txtString.Font.Bold;
                    txtObj.FontSpec.IsItalic = this.txtString.Font.Italic;
                    txtObj.FontSpec.IsUnderline = this.txtString.Font.Underline;
                }
                return dr;
            }
            catch { }
            return DialogResult.Abort;
        }

        #endregion
    }
}
