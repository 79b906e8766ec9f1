using System;
using System.Windows.Forms;
using Burners.UI.Compounds.WaterLeak;
using Burners.UI.Model;
using Burners.Widgets;
using Burners.Diagnostics;
using Kernel.Message;

namespace Burners.UI.Screens
{
    /// <summary>
    /// The water leak screen (Menu, WaterLeak module): the abnormal water vapor events against
    /// the leak detection, held by the AwvEventDetectionMatching compound.
    /// </summary>
    public class WaterLeak : BaseScreen, IView, IViewState
    {
        private AwvEventDetectionMatching awvEventDetectionMatching;

        private bool _active;
        private DateTime _activeStamp = DateTime.Now;

        public WaterLeak()
        {
            InitializeComponent();
            UpdateUOMTags(this);
        }

        private void InitializeComponent()
        {
            this.awvEventDetectionMatching = new Burners.UI.Compounds.WaterLeak.AwvEventDetectionMatching();
            this.SuspendLayout();
            // 
            // awvEventDetectionMatching
            // 
            this.awvEventDetectionMatching.Dock = System.Windows.Forms.DockStyle.Fill;
            this.awvEventDetectionMatching.Name = "awvEventDetectionMatching";
            this.awvEventDetectionMatching.ShowMessageDialogRequested += new MessageDialog(this.awvEventDetectionMatching_ShowMessageDialogRequested);
            // 
            // WaterLeak
            // 
            this.Controls.Add(this.awvEventDetectionMatching);
            this.Name = "WaterLeak";
            this.Size = new System.Drawing.Size(1274, 780);
            this.Title = "Water Leak";
            this.ResumeLayout(false);
        }

        private void awvEventDetectionMatching_ShowMessageDialogRequested(string message, Exception ex)
        {
            MessagePopup.Show(Title, message, ex != null ? MessagePopupIcon.Error : MessagePopupIcon.Information, ex != null ? System.Media.SystemSounds.Exclamation : System.Media.SystemSounds.Asterisk);
            if (ex != null)
            {
                Logger.Instance.Publish(Priority.Error, DateTime.UtcNow, "UI.WaterLeak", message, ex);
            }
        }

        #region IView Members

        public void BindData()
        {
            awvEventDetectionMatching.BindData();
        }

        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                Visible = value;

                if (_active)
                {
                    _activeStamp = DateTime.Now;
                }
            }
        }

        public TimeSpan IdleTime
        {
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        public void Unload()
        {
            awvEventDetectionMatching.Unload();
        }

        #endregion

        #region IViewState Members

        public void SetMemento(Composite memento)
        {
            awvEventDetectionMatching.SetMemento(memento);
        }

        public Composite CreateMemento()
        {
            return awvEventDetectionMatching.CreateMemento();
        }

        public Composite DefaultState
        {
            get { return awvEventDetectionMatching.DefaultState; }
        }

        #endregion
    }
}
