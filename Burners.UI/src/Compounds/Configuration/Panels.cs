/*
 * A tab with one column per location, each a LocationPanels bound under Edit.PanelsModel, and a
 * ModelToolBar for the whole model. A ValuesChanged from any location marks the toolbar's model as
 * modified. Editable, BindData and Unload fan out to the toolbar and to every location. Setting
 * Active also shows or hides the tab and restarts its idle clock.
 */
using System;
using System.Windows.Forms;
using Burners.DataClient;
using Burners.Widgets.Data;

namespace Burners.UI.Compounds.Configuration
{
    /// <summary>
    /// The Panels tab of the Configuration screen: the panels of each furnace location (Shell,
    /// Roof, Shaft) of the edit copy of PanelsModel, with the toolbar that saves it.
    /// </summary>
    public class Panels : UserControl, IView
    {
        /// <summary>
        /// The order sets the column, path suffix and control name: index 1 gives column 1, path
        /// "Edit.PanelsModel.Roof" and name "pnlRoof".
        /// </summary>
        private static readonly string[] Locations = { "Shell", "Roof", "Shaft" };

        private ModelToolBar toolBarPanels;
        private TableLayoutPanel pnlLocations;
        private LocationPanels[] _locationPanels;

        private bool _active;
        /// <summary>
        /// Starts at construction, so IdleTime counts from creation until the tab is first
        /// activated.
        /// </summary>
        private DateTime _activeStamp = DateTime.Now;

        public Panels()
        {
            InitializeComponent();
        }

        public bool Editable
        {
            get { return toolBarPanels.Editable; }
            set
            {
                toolBarPanels.Editable = value;
                // _locationPanels is filled in InitializeComponent, so it is set once the
                // constructor has run.
                foreach (LocationPanels location in _locationPanels)
                {
                    location.Editable = value;
                }
            }
        }

        private void Location_ValuesChanged(object sender, EventArgs e)
        {
            toolBarPanels.ModelModified();
        }

        #region IView Members

        public void BindData()
        {
            ModelManager.Instance.Subscribe((IDataDisplay)toolBarPanels);
            foreach (LocationPanels location in _locationPanels)
            {
                location.BindData();
            }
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
            // Measured from the last activation rather than the last input: a tab activated ten
            // minutes ago reports ten minutes even while it is in use.
            get { return DateTime.Now.Subtract(_activeStamp); }
        }

        public void Unload()
        {
            ModelManager.Instance.Unsubscribe((IDataDisplay)toolBarPanels);
            foreach (LocationPanels location in _locationPanels)
            {
                location.Unload();
            }
        }

        #endregion

        private void InitializeComponent()
        {
            this.toolBarPanels = new Burners.UI.Compounds.ModelToolBar();
            this.pnlLocations = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // toolBarPanels
            // 
            this.toolBarPanels.BasePath = "Edit.PanelsModel";
            this.toolBarPanels.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolBarPanels.Name = "toolBarPanels";
            this.toolBarPanels.Title = "Panels";
            // 
            // pnlLocations
            // 
            this.pnlLocations.ColumnCount = Locations.Length;
            this.pnlLocations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLocations.Name = "pnlLocations";
            this.pnlLocations.RowCount = 1;
            this.pnlLocations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _locationPanels = new LocationPanels[Locations.Length];
            for (int i = 0; i < Locations.Length; i++)
            {
                this.pnlLocations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F / Locations.Length));
                LocationPanels location = new LocationPanels();
                location.BasePath = "Edit.PanelsModel." + Locations[i];
                location.Title = Locations[i];
                location.Dock = System.Windows.Forms.DockStyle.Fill;
                location.Name = "pnl" + Locations[i];
                location.ValuesChanged += new System.EventHandler(this.Location_ValuesChanged);
                this.pnlLocations.Controls.Add(location, i, 0);
                _locationPanels[i] = location;
            }
            // 
            // Panels
            // 
            this.Controls.Add(this.pnlLocations);
            this.Controls.Add(this.toolBarPanels);
            this.Name = "Panels";
            this.Size = new System.Drawing.Size(1200, 600);
            this.ResumeLayout(false);
        }
    }
}
