using System;
using System.Drawing;
using System.Windows.Forms;

namespace Burners.UI
{
    /// <summary>
    /// A window holding one screen apart from the main window. ScreenManager moves the screen
    /// back into the main body when the window closes.
    /// </summary>
    public class ScreenPopup : Form
    {
        private IView _screen;

        public ScreenPopup()
        {
            this.Name = "ScreenPopup";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The screen shown; it is made active and bound to its data.
        /// </summary>
        public IView Screen
        {
            get { return _screen; }
            set
            {
                if (_screen != null && _screen != value)
                {
                    this.Controls.Remove(_screen as Control);
                }

                _screen = value;

                Control ctrl = _screen as Control;
                if (ctrl != null)
                {
                    ctrl.Location = new Point(0, 0);
                    this.ClientSize = ctrl.Size;
                    this.Text = ctrl.Name;
                    this.Controls.Add(ctrl);
                    _screen.Active = true;
                    _screen.BindData();
                }
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_screen != null) { _screen.Active = false; }
            base.OnFormClosing(e);
        }
    }
}
