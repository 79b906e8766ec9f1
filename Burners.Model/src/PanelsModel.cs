using System;
using Kernel.Message;

namespace Burners.Model
{
    /// <summary>
    ///  Model for Panels Map files
    /// </summary>
    public class PanelsModel
    {
        /// <summary>
        /// Written into every new PanelsModel composite as "ModelVersion"; raising it changes the
        /// version stamped on each default panel map.
        /// </summary>
        private const short PanelsModelVersion = 1;

        #region Constructors
        /// <summary>
        /// private constructor, only static members are used
        /// </summary>
        private PanelsModel() { }
        #endregion Construstors

        #region Properties

        /// <summary>
        /// Default Model for Panels files
        /// </summary>
        /// <value>Composite of the Shell, Roof and Shaft PanelMap Tables</value>
        public static Composite Model
        {
            // Each get builds a new composite, so callers can fill or change the result without
            // touching the next caller's copy.
            get
            {
                // Status starts at zero and TimeStamp at DateTime.MinValue, so a map built here
                // carries no real time until one is set.
                Composite panelsModel = new Composite("PanelsModel")
                {
                    Properties = {
                                     {"ModelVersion", PanelsModelVersion},
                                     {"Status", (short)0},
                                     {"TimeStamp", DateTime.MinValue}
                                 }
                };

                // Panels is a property that builds a new table on each read, so Shell, Roof and
                // Shaft each get their own table rather than sharing one.
                panelsModel.Add("Shell", Panels);
                panelsModel.Add("Roof", Panels);
                panelsModel.Add("Shaft", Panels);

                return panelsModel;
            }
        }

        /// <summary>
        /// Default Table Model for Panels files
        /// </summary>
        /// <value>Table with PanelMap structure</value>
        public static Table Panels
        {
            // A new table and column set are made on every read; changes to one result never reach
            // another.
            get
            {
                Table panels = new Table("Panels");

                // The table is created enabled; a caller has to set this property to false to mark
                // a map as switched off.
                panels.Properties.Add("Enabled", true);

                // The columns come from PanelsColumns, so tables and the lines made by GetPanel
                // share the same Id, Label and Enabled layout.
                panels.Columns = PanelsColumns;

                return panels;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// DataLine with a default Panel
        /// </summary>
        /// <param name="id">Panel Id</param>
        /// <returns>A filled DataLine of a PanelModel</returns>
        public static DataLine GetPanel(int id)
        {
            // The line takes the same column set as the Panels table, so it matches the Id, Label
            // and Enabled layout of that table.
            DataLine line = new DataLine();
            line.Columns = PanelsColumns;

            line["Id"] = id;
            // The label is only a placeholder built from the id, e.g. id 7 gives "<Panel> 7".
            line["Label"] = string.Format("<Panel> {0}", id);
            line["Enabled"] = true;

            return line;
        }

        #endregion Methods

        /// <summary>
        /// ColumnSet with expected structure for the Panel's MapConfig files
        /// </summary>
        /// <value>A ColumnSet for PanelMap Tables</value>
        public static ColumnSet PanelsColumns
        {
            get
            {
                ColumnSet colSet = new ColumnSet();
    
                // Column order and types here set the layout that panel map tables and lines are
                // built with; renaming a column breaks the indexers in GetPanel.
                colSet.Add("Id", typeof(int));
                colSet.Add("Label", typeof(string));
                colSet.Add("Enabled", typeof(bool));

                return colSet;
            }
        }
    }
}
