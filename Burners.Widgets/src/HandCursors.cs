using System.IO;
using System.Windows.Forms;
using Burners.Widgets.Properties;

namespace Burners.Widgets
{
    /// <summary>
    /// Open/closed hand cursors for dragging, made once from the cursor files in the resources.
    /// </summary>
    public static class HandCursors
    {
        private static Cursor _grabHand;
        private static Cursor _grabHandCopy;

        /// <summary>
        /// Closed hand: an item being moved.
        /// </summary>
        public static Cursor GrabHandCursor
        {
            get
            {
                if (_grabHand == null)
                    _grabHand = new Cursor(new MemoryStream(Resources.grab));
                return _grabHand;
            }
        }

        /// <summary>
        /// Closed hand with a plus sign: an item being copied.
        /// </summary>
        public static Cursor GrabHandCopyCursor
        {
            get
            {
                if (_grabHandCopy == null)
                    _grabHandCopy = new Cursor(new MemoryStream(Resources.grabcopy));
                return _grabHandCopy;
            }
        }
    }
}
