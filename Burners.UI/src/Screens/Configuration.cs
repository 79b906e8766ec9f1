/*
 * Drives the configuration screen, whose burner and scrap rows and settings panels are bound to
 * model paths. The constructor hides the maintenance tab, and dhAccessPrivilege_ValueChanged later
 * shows it again only for administrators. BindData and Unload subscribe and unsubscribe the same
 * controls and child compounds with ModelManager, so the two must be called as a pair. When a user
 * edits a burner or scrap row, its handler marks the matching toolbar as modified.
 */
using System;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.UI.Compounds;
using Burners.UI.Compounds.Configuration;
using Burners.UI.Properties;
using Burners.Widgets;
using Burners.Model;

namespace Burners.UI.Screens
{
    public partial class Configuration : BaseScreen, IView
    {
	    public Configuration()
        {
            InitializeComponent();

            // The maintenance tab starts hidden and is added back only when the privilege value
            // arrives as Administrator.
            tabControlConfiguration.TabPages.Remove(tabPageMaintenance); 

            UpdateUOMTags(operationCosts);
            UpdateUOMTags(panels);

            // These override the designer's literal titles with resource strings.
            toolBarBurners.Title = Resources.BurnersPlural;
            toolBarScraps.Title = Resources.Scraps;
             
        }

	    private bool _active;
	    private DateTime _activeStamp = DateTime.Now;
	 
	    public void BindData()
	    {
            foreach (Control ctrl in Controls)
            {
                ModelManager.Instance.Subscribe(ctrl);
            }
            // toolBarBurners sits inside a tab page rather than directly in this screen's
            // Controls, so it is subscribed on its own as well.
            ModelManager.Instance.Subscribe(toolBarBurners);

            // Subscribing the holder is what makes dhAccessPrivilege_ValueChanged fire when the
            // privilege changes.
            ModelManager.Instance.Subscribe(dhAccessPrivilege);

            operationCosts.BindData();
            panels.BindData();
            generalSettings.BindData();

            
	    }
	
        public bool Active
	    {
		    get { return _active; }
		    set 
            {             
                _active = value;
                Visible = value;
		        // The stamp is reset only on activation, so IdleTime counts from the last
		        // activation, or from construction if the screen was never activated.
		        if (_active) {_activeStamp = DateTime.Now;}
	        }
        }

	    public TimeSpan IdleTime
	    {
		    get { return DateTime.Now.Subtract(_activeStamp); }
	    }
	
	    public void Unload()
	    {
		    ModelManager.Instance.Unsubscribe(this);
		    ModelManager.Instance.Unsubscribe(components);
            ModelManager.Instance.Unsubscribe(toolBarBurners);
            operationCosts.Unload();
            panels.Unload();
            generalSettings.Unload();
	    }

        #region Events
        private void Burners_ValueChangedUI(object sender, EventArgs e)
        {
            toolBarBurners.ModelModified();
        }
        private void Scraps_ValueChangedUI(object sender, EventArgs e)
        {
            toolBarScraps.ModelModified();
        }
        #endregion

        public override void UpdateUOMTags(Control ctrl)
        {
            base.UpdateUOMTags(ctrl);
        }

        private void dhAccessPrivilege_ValueChanged(object sender, EventArgs e)
        {
            var privilege = (AccessPrivilege)dhAccessPrivilege.Value;
            // Administrator and Editor may edit; any other privilege makes the toolbars, panels
            // and rows read-only.
            bool editable = privilege == AccessPrivilege.Administrator || privilege == AccessPrivilege.Editor;
            toolBarBurners.Editable = editable;
            toolBarScraps.Editable = editable;
            operationCosts.Editable = editable;
            panels.Editable = editable;
            if (privilege == AccessPrivilege.Administrator)
            {
                // The Contains checks keep repeated privilege events from adding or removing the
                // tab twice.
                if (!tabControlConfiguration.TabPages.Contains(tabPageMaintenance))
                {
                    tabControlConfiguration.TabPages.Add(tabPageMaintenance);
                } 
            }
            else
            {
                if(tabControlConfiguration.TabPages.Contains(tabPageMaintenance))
                {
                    tabControlConfiguration.TabPages.Remove(tabPageMaintenance);
                } 
            }
            // Only ModelRow children are changed; the other controls in these panels are skipped.
            foreach (Control ctrl in pnlBurners.Controls)
            {
                var modelRow = ctrl as ModelRow;
                if(modelRow != null)
                {
                    modelRow.Editable = editable;
                }
            }
            foreach (Control ctrl in pnlScraps1to20.Controls)
            {
                var modelRow = ctrl as ModelRow;
                if (modelRow != null)
                {
                    modelRow.Editable = editable;
                }
            }
            foreach (Control ctrl in pnlScraps21to40.Controls)
            {
                var modelRow = ctrl as ModelRow;
                if (modelRow != null)
                {
                    modelRow.Editable = editable;
                }
            }
        }

	
    }
}
