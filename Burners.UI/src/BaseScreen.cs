using System;
using System.Windows.Forms;

namespace Burners.UI
{
    /// <summary>
    /// Base of every screen shown by ScreenManager in the main window body.
    /// </summary>
    public class BaseScreen : UserControl
    {
        #region Events

        /// <summary>
        /// Key presses of the main window, handed on while this screen is the current one.
        /// </summary>
        public event KeyEventHandler RoutedKeyDown;

        #endregion

        #region Properties

        /// <summary>
        /// The tag given to ScreenManager.ShowScreen; ProcessTagData reads it.
        /// </summary>
        public object TagData { get; set; }

        /// <summary>
        /// The caption of the screen's messages.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The model path the screen shows.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// The anchor of this screen in the users manual.
        /// </summary>
        public string HelpLink { get; set; }

        #endregion

        #region Public Methods

        public virtual void ProcessTagData()
        {
        }

        public void RouteKeyDown(KeyEventArgs e)
        {
            if (RoutedKeyDown != null) { RoutedKeyDown(this, e); }
        }

        public void UpdateUOMTags()
        {
            UpdateUOMTags(this);
        }

        /// <summary>
        /// A control whose Tag names a variable shows that variable's unit, as the symbol of the
        /// unit manager when it knows the unit. Then the children are visited.
        /// </summary>
        public virtual void UpdateUOMTags(Control ctrl)
        {
            string id = ctrl.Tag as string;
            if (!string.IsNullOrEmpty(id))
            {
                try
                {
                    if (ScreenManager.Instance.VarsManager != null && ScreenManager.Instance.VarsManager.Contains(id))
                    {
                        string unit = ScreenManager.Instance.VarsManager[id].Units;
                        if (ScreenManager.Instance.UOMManager != null && ScreenManager.Instance.UOMManager.Exist(unit))
                        {
                            unit = ScreenManager.Instance.UOMManager.GetUnit(unit).Symbol;
                        }
                        ctrl.Text = unit;
                    }
                }
                catch (Exception)
                {
                }
            }

            foreach (Control child in ctrl.Controls)
            {
                UpdateUOMTags(child);
            }
        }

        #endregion
    }
}
