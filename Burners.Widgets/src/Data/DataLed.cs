using System;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;


namespace Burners.Widgets.Data
{
    /// <summary>
    /// Implemenetion of Led widget oriented to work with datasource.
    /// Adds DataSourcePath, ValueChanged event and Value properties for using rom designer.
    /// </summary>
    [Designer( typeof( DataDisplayDesigner ) )]
    [DefaultEvent( "ValueChanged" )]
    public class DataLed : Led, IDataDisplay
    {
        #region Member vars

        SynchronizationContext _uiCtx;
        IContainer components;

        #endregion

        public DataLed()
        {
            InitializeComponent();

            base.TabStop = false;

            // Captured on the constructing thread so ValueChanged is later posted back to it; a
            // control built off the UI thread would post to that thread's context, or fail if it
            // has none.
            _uiCtx = SynchronizationContext.Current;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // The path tooltip appears only when Shift alone is held as the pointer enters;
            // pressing Shift later does not show it.
            if (ModifierKeys == Keys.Shift)
                _toolTip.Show(_sourcePath, this);

            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _toolTip.Hide(this);

            base.OnMouseLeave(e);
        }

        #region IDataDisplay Members

        [DefaultValue( false )]
        public new bool TabStop
        {
            get { return base.TabStop; }
        }

        string _sourcePath = string.Empty;

        /// <summary>
        /// Event, raized when Value changed.
        /// </summary>
        public new event EventHandler ValueChanged;

        object IDataDisplay.Value
        {
            get { return Value; }
            set
            {
                // Non-bool values, including null, are silently ignored and leave the lamp
                // unchanged.
                if( value is bool )
                    Value = (bool)value;
            }
        }

        /// <summary>
        /// While be a two-state LED, this property used for control it by member var 'Active'
        /// </summary>
        [DefaultValue( false )]
        public new bool Value
        {
            get { return Active; }
            set
            {
                // Setting the same state again does nothing, so ValueChanged fires only on a real
                // transition.
                if( Active.Equals( value ) )
                    return;

                Active = value;

                if( ValueChanged != null )
                {
                    try
                    {
                        // Handlers run asynchronously on the captured context, so by the time they
                        // run Value may already differ from the value that raised the event.
                        _uiCtx.Post( delegate { ValueChanged( this, EventArgs.Empty ); }, this );
                    }
                    catch( Exception )
                    { }
                }
            }
        }

        /// <summary>
        /// Standard property, have nothing common with widget functionality.
        /// Just for using from external tools.
        /// </summary>
        [DefaultValue( "" )]
        public string DataSourcePath
        {
            get { return _sourcePath; }
            set { _sourcePath = value; }
        }

        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
        }


        /// <summary>
        /// One tooltip instance is shared by every DataLed.
        /// </summary>
        static ToolTip _toolTip = new ToolTip();
    }
}
