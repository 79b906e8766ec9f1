/*
 * Hosts a log-processor setup control as a screen that can be switched on and off. BindData
 * subscribes each direct child control to the shared model manager for updates, then has the log
 * processor load its configuration. The Active flag drives visibility and records when the screen
 * was last shown, and IdleTime reports the time since then.
 */
using System;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.Model;
using Burners.Widgets;
using Kernel.Message;
using Burners.Data;
using Burners.UI.Compounds.Configuration;

namespace Burners.UI.Screens
{
    public class CalculatedVariables : BaseScreen, IView
    {
        #region Members
        private bool _active;
        private System.ComponentModel.IContainer components;
        private LogProcessorSetup logProcessor;
        /// <summary>
        /// Set at construction, so IdleTime counts from creation until the screen is first
        /// activated.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;   
        #endregion

        #region Constructor

        public CalculatedVariables()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        public void BindData()
        {
            //Subscribe to be notified of updates:
            foreach (Control control in Controls)
                Burners.DataClient.ModelManager.Instance.Subscribe(control);
            // Configuration is loaded only after every child control has been subscribed.
            logProcessor.PerformLoadConfiguration();            
        }

        #endregion

        #region Properties
        public bool Active
        {
            get { return this._active; }
            set
            {
                this._active = value;
                this.Visible = value;

                // Only activation resets the stamp; deactivating leaves it, so idle time keeps
                // growing from the last activation.
                if (this._active)
                    this._activeStamp = DateTime.Now;
            }
        }

        public TimeSpan IdleTime
        {
            // For example, read five minutes after activation, this returns 00:05:00.
            get { return DateTime.Now.Subtract(_activeStamp); }
        }
        #endregion        

        #region Overrides
        public void Unload()
        {
            //Unsubscribe to be notified of updates:
            Burners.DataClient.ModelManager.Instance.Unsubscribe(this);
            Burners.DataClient.ModelManager.Instance.Unsubscribe(this.components);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion                

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalculatedVariables));
            this.logProcessor = new LogProcessorSetup();
            this.SuspendLayout();
            // 
            // logProcessor
            // 
            resources.ApplyResources(this.logProcessor, "logProcessor");
            this.logProcessor.Name = "logProcessor";
            // 
            // CalculatedVariables
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.logProcessor);
            this.HelpLink = "_CALCULATED_VARIABLES";
            this.Name = "CalculatedVariables";
            resources.ApplyResources(this, "$this");
            this.Controls.SetChildIndex(this.logProcessor, 0);
            this.ResumeLayout(false);
        }

        #endregion
        
    }
}
