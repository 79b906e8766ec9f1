/*
 * Runs a preferences screen with three tabs: general preferences, and editors for heat-log and
 * heat-trend variables. Tag data passed in picks the opening tab. BindData hooks the controls and
 * the access-privilege data holder to the model manager, and each change of that holder's value
 * shows or hides the save controls of both variable editors. Active toggles visibility and
 * restarts the clock that IdleTime reads.
 */
#region Directives

using System;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.Model;
using Burners.Widgets;
using Burners.Widgets.Data;
using Burners.UI.Compounds;
using ICSharpCode.SharpZipLib.Zip;

#endregion

namespace Burners.UI.Screens
{
    public partial class Preferences : BaseScreen, IView
    {
        #region Members

        private Boolean _active;
        private DateTime _activeStamp = DateTime.Now;

        #endregion

        #region Constructors

        public Preferences()
        {
            InitializeComponent();

            // Both editors are refreshed only after InitializeComponent, because they exist only
            // once it has run.
            heatLogVarsManagerEditor.UpdateView();
            heatsTrendsVarsManagerEditor.UpdateView();
        }

        #endregion

        #region Methods

        public override void ProcessTagData()
        {
            base.ProcessTagData();

            // A null TagData keeps the current tab. Any string other than the two known names
            // falls back to the general preferences tab.
            if (TagData != null)
            {
                switch (TagData.ToString())
                {
                    case "HeatLogVariables":
                        {
                            tabControlPreferences.SelectedTab = tabPageHeatLogsVars;
                            break;
                        }
                    case "HeatTrendsVariables":
                        {
                            tabControlPreferences.SelectedTab = tabPageHeatTrendsVars;
                            break;
                        }
                    default:
                        {
                            tabControlPreferences.SelectedTab = tabPagePreferences;
                            break;
                        }
                }
            }
        }

        #endregion

        #region IView Implementation

        public void BindData()
        {
            // Only direct children of the screen are reached here. dhAccessPrivilege sits in the
            // components container rather than in Controls, so this loop never sees it.
            foreach (Control control in this.Controls)
            {
                ModelManager.Instance.Subscribe(control);
            }
            // Need execute subcribe for DataHolder
            ModelManager.Instance.Subscribe(dhAccessPrivilege);
        }

        public Boolean Active
        {
            get
            {
                return _active;
            }
            // Activating resets the idle clock, while deactivating leaves the stamp alone.
            set
            {
                _active = value;
                this.Visible = value;

                if (_active)
                {
                    _activeStamp = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Measured from the last activation, or from construction if Active was never set true.
        /// For example, a screen activated at 09:00 and read at 09:05 gives five minutes, whether
        /// or not it is still shown.
        /// </summary>
        public TimeSpan IdleTime
        {
            get
            {
                return DateTime.Now.Subtract(_activeStamp);
            }
        }

        /// <summary>
        /// Unsubscribes the screen itself and the components container, which holds
        /// dhAccessPrivilege, whereas BindData subscribed each child control and the holder one by
        /// one.
        /// </summary>
        public void Unload()
        {
            ModelManager.Instance.Unsubscribe(this);
            ModelManager.Instance.Unsubscribe(components);
        }

        #endregion

        private void btnShowPackageViewer_Click(object sender, EventArgs e)
        {
            ScreenManager.Instance.ShowScreen("Maintenance");
        }

        private void dhAccessPrivilege_ValueChanged(object sender, EventArgs e)
        {
            AccessPrivilege privilege = (AccessPrivilege)(Int32)dhAccessPrivilege.Value;
            // Admin and Engineer get the save controls on both editors. Every other privilege,
            // including an integer with no named enum member, hides them.
            switch (privilege)
            {
                case AccessPrivilege.Admin:
                case AccessPrivilege.Engineer:
                    heatLogVarsManagerEditor.ShowSaveSystem();
                    heatsTrendsVarsManagerEditor.ShowSaveSystem();
                    break;
                default:
                    heatLogVarsManagerEditor.HideSaveSystem();
                    heatsTrendsVarsManagerEditor.HideSaveSystem();
                    break;
            }
        }
    }
}
