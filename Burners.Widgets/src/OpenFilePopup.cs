using System;
using System.Diagnostics;
using System.Windows.Forms;
using Burners.Widgets.Properties;

namespace Burners.Widgets
{
    /// <summary>
    /// Tells that a file was written and offers to open it with the program the system
    /// associates with it.
    /// </summary>
    public static class OpenFilePopup
    {
        public static void Show(string message, string filePath)
        {
            DialogResult result = MessagePopup.Open(string.Empty, message, MessagePopupIcon.Information, null,
                new string[] { "Open", Resources.OK },
                new DialogResult[] { DialogResult.Yes, DialogResult.OK });
            if (result != DialogResult.Yes)
                return;
            try
            {
                Process.Start(filePath);
            }
            catch (Exception ex)
            {
                MessagePopup.Show(message, ex.Message, MessagePopupIcon.Error);
            }
        }
    }
}
