/*
 * A tool window listing messages in the order they were added. Add and AddRange append at the end
 * and scroll the list so that the last message is as high as it can go.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.UI
{
    /// <summary>
    /// A list of messages, newest last.
    /// </summary>
    public class MessageListPopup : Form
    {
        private ListBox lstMessages;

        public MessageListPopup()
        {
            InitializeComponent();
        }

        public MessageListPopup(string[] messages)
            : this()
        {
            AddRange(messages);
        }

        public void Add(string message)
        {
            lstMessages.Items.Add(message);
            lstMessages.TopIndex = lstMessages.Items.Count - 1;
        }

        public void AddRange(string[] messages)
        {
            lstMessages.Items.AddRange(messages);
            // With an empty array and an empty list, Count - 1 is -1; Math.Max keeps TopIndex at
            // 0.
            lstMessages.TopIndex = Math.Max(0, lstMessages.Items.Count - 1);
        }

        private void InitializeComponent()
        {
            this.lstMessages = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lstMessages
            // 
            this.lstMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMessages.HorizontalScrollbar = true;
            this.lstMessages.IntegralHeight = false;
            this.lstMessages.Name = "lstMessages";
            // 
            // MessageListPopup
            // 
            this.ClientSize = new System.Drawing.Size(600, 240);
            this.Controls.Add(this.lstMessages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "MessageListPopup";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Messages";
            this.ResumeLayout(false);
        }
    }
}
