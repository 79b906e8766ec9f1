using System;

namespace Burners.UI.Screens
{
    /// <summary>
    /// This is the screen that is called when the logs are being packaged
    /// </summary>
    public partial class Maintenance : BaseScreen, IView
    {
        #region "Fields"

        /// <summary>
        /// Whether this screen is selected
        /// </summary>
        private bool _active;

        /// <summary>
        /// When the Maintenance screen became active
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;

        #endregion

        /// <summary>
        /// Standard constructor
        /// </summary>
        public Maintenance()
        {
            InitializeComponent();
        }

        #region IView Members

        /// <summary>
        /// BindData() for the Maintenance screen
        /// </summary>
        public void BindData()
        {
        }

        /// <summary>
        /// Indicates whether the control is displayed
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                // Visibility always follows the flag, so deactivating hides the screen and
                // activating shows it without a separate call.
                _active = value;
                Visible = value;
                // The stamp is refreshed only on activation; setting false leaves it unchanged, so
                // IdleTime keeps growing from the last activation.
                if (_active)
                {
                    _activeStamp = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// How long this screen has been Active
        /// </summary>
        public TimeSpan IdleTime
        {
            // Measured from the last activation, or from construction if never activated, e.g.
            // activated at 10:00:00 and read at 10:02:30 gives 00:02:30.
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        /// <summary>
        /// Called when this screen is leaving the Active state
        /// </summary>
        public void Unload()
        {
        }
        #endregion
    }
}
