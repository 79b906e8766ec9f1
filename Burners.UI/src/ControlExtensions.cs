using System.Reflection;
using System.Windows.Forms;

namespace Burners.UI
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Sets the protected DoubleBuffered property of a control, so a control that redraws
        /// often (e.g. a grid refreshed every second) does not flicker.
        /// </summary>
        public static void DoubleBuffered(this Control control, bool enabled)
        {
            PropertyInfo property = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            property.SetValue(control, enabled, null);
        }
    }
}
