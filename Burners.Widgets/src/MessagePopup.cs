using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Burners.Widgets.Properties;

namespace Burners.Widgets
{
    /// <summary>
    /// Modal message box in the widgets' look: an icon, the message and a row of buttons.
    /// Show waits for OK; Ask offers Yes and No and returns DialogResult.Yes or No (Escape gives
    /// No). The form sizes itself to the message, wrapping it at 400 pixels.
    /// </summary>
    public class MessagePopup : Form
    {
        private const int MaxTextWidth = 400;
        private const int Gap = 12;

        private PictureBox picIcon;
        private Label lblMessage;
        private FlowLayoutPanel pnlButtons;

        /// <summary>
        /// Builds the popup; the first button is the accept button, and a No or Cancel button is
        /// also the cancel button.
        /// </summary>
        internal MessagePopup(string caption, string text, MessagePopupIcon icon, string[] buttons, DialogResult[] results)
        {
            InitializeComponent();
            this.Text = caption ?? string.Empty;
            this.lblMessage.Text = text ?? string.Empty;

            Icon sysIcon = null;
            switch (icon)
            {
                case MessagePopupIcon.Error: sysIcon = SystemIcons.Error; break;
                case MessagePopupIcon.Warning: sysIcon = SystemIcons.Warning; break;
                case MessagePopupIcon.Information: sysIcon = SystemIcons.Information; break;
                case MessagePopupIcon.Question: sysIcon = SystemIcons.Question; break;
            }
            // Visible reads false until the form is shown, so the layout below asks sysIcon.
            if (sysIcon != null)
                this.picIcon.Image = sysIcon.ToBitmap();
            else
                this.picIcon.Visible = false;

            // Buttons flow right to left, so the first one given sits at the right.
            for (int i = 0; i < buttons.Length; i++)
            {
                CustomButton btn = new CustomButton();
                btn.Text = buttons[i];
                btn.DialogResult = results[i];
                // CustomButton keeps its DialogResult for the caller; the popup closes with it.
                btn.Click += delegate { this.DialogResult = btn.DialogResult; };
                btn.Size = new Size(100, 40);
                btn.Name = "btn" + results[i];
                this.pnlButtons.Controls.Add(btn);
                if (i == 0)
                    this.AcceptButton = btn;
                if (results[i] == DialogResult.No || results[i] == DialogResult.Cancel)
                    this.CancelButton = btn;
            }

            // Size: the message wrapped at MaxTextWidth, beside the icon, above the buttons.
            Size textSize = TextRenderer.MeasureText(this.lblMessage.Text, this.lblMessage.Font,
                new Size(MaxTextWidth, 0), TextFormatFlags.WordBreak);
            int left = sysIcon != null ? this.picIcon.Right + Gap : Gap;
            this.lblMessage.Location = new Point(left, Gap);
            this.lblMessage.Size = new Size(Math.Max(textSize.Width, 150) + 4, Math.Max(textSize.Height, sysIcon != null ? this.picIcon.Height : 0) + 4);
            int buttonsWidth = buttons.Length * 106 + 6;
            int width = Math.Max(this.lblMessage.Right + Gap, buttonsWidth + 2 * Gap);
            this.pnlButtons.Location = new Point(width - buttonsWidth - Gap, this.lblMessage.Bottom + Gap);
            this.pnlButtons.Size = new Size(buttonsWidth, 46);
            this.ClientSize = new Size(width, this.pnlButtons.Bottom + Gap);
        }

        public static void Show(string text)
        {
            Show(string.Empty, text);
        }

        public static void Show(string caption, string text)
        {
            Show(caption, text, MessagePopupIcon.Information);
        }

        public static void Show(string text, MessagePopupIcon icon)
        {
            Show(string.Empty, text, icon);
        }

        public static void Show(string caption, string text, MessagePopupIcon icon)
        {
            Show(caption, text, icon, null);
        }

        /// <summary>
        /// Shows the message with an OK button; the sound, if any, plays as it opens.
        /// </summary>
        public static void Show(string caption, string text, MessagePopupIcon icon, SystemSound sound)
        {
            Open(caption, text, icon, sound, new string[] { Resources.OK }, new DialogResult[] { DialogResult.OK });
        }

        public static DialogResult Ask(string text)
        {
            return Ask(string.Empty, text);
        }

        public static DialogResult Ask(string caption, string text)
        {
            return Ask(caption, text, MessagePopupIcon.Question, null);
        }

        /// <summary>
        /// Asks a yes/no question; returns DialogResult.Yes or DialogResult.No.
        /// </summary>
        public static DialogResult Ask(string caption, string text, MessagePopupIcon icon, SystemSound sound)
        {
            return Open(caption, text, icon, sound,
                new string[] { Resources.Yes, Resources.No },
                new DialogResult[] { DialogResult.Yes, DialogResult.No });
        }

        internal static DialogResult Open(string caption, string text, MessagePopupIcon icon, SystemSound sound, string[] buttons, DialogResult[] results)
        {
            using (MessagePopup popup = new MessagePopup(caption, text, icon, buttons, results))
            {
                if (sound != null)
                    sound.Play();
                DialogResult result = popup.ShowDialog();
                // Closing by Escape or the window gives the cancel button's answer.
                if (result == DialogResult.Cancel && popup.CancelButton != null)
                    result = popup.CancelButton.DialogResult;
                return result;
            }
        }

        private void InitializeComponent()
        {
            this.picIcon = new PictureBox();
            this.lblMessage = new Label();
            this.pnlButtons = new FlowLayoutPanel();
            this.SuspendLayout();
            //
            // picIcon
            //
            this.picIcon.Location = new Point(Gap, Gap);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(32, 32);
            this.picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            //
            // lblMessage
            //
            this.lblMessage.BackColor = Color.Transparent;
            this.lblMessage.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TextAlign = ContentAlignment.MiddleLeft;
            //
            // pnlButtons
            //
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Name = "pnlButtons";
            //
            // MessagePopup
            //
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(236, 236, 236);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessagePopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
