/*
 * Builds a fresh scraps model on each read: a Composite holding version, status and timestamp
 * properties and a Scraps table. The table is prefilled with a fixed number of rows, each carrying
 * a path, a label and an enabled flag, using the columns from ScrapsColumns.
 */
using System;
using Kernel.Message;

namespace Burners.Model
{
    public sealed class ScrapsModel
    {
        #region Attributes

        private const short ScrapsModelVersion = 1;

        /// <summary>
        /// Sets the exact number of rows created in the Scraps table.
        /// </summary>
        public const int MaxScrapsCounter = 40;

        #endregion

        #region Constructors

        private ScrapsModel() { }

        #endregion

        #region Properties

        public static Composite Model
        {
            get
            {
                Composite model = new Composite("ScrapsModel");

                model.Properties.Add("ModelVersion", ScrapsModelVersion);
                model.Properties.Add("Status", (short)0);
                model.Properties.Add("TimeStamp", default(DateTime));

                model.Add("Scraps", Scraps);

                return model;
            }
        }

        /// <summary>
        /// Rows are numbered from 1, so row 0 gets Path "Scraps.Scrap1" and Label "&lt;Scrap&gt;
        /// 1", and the last row gets "Scraps.Scrap40". Every row starts enabled. No PK_COLUMN
        /// property is set here, so GetChildren keys the rows "[0]" to "[39]".
        /// </summary>
        public static Table Scraps
        {
            get
            {
                Table table = new Table("Scraps");
                table.Columns = ScrapsColumns;

                for (int i=0; i<MaxScrapsCounter; i++)
                {
                    DataLine dataLine = table.NewDataLine();

                    dataLine["Path"] = String.Format("Scraps.Scrap{0}", i + 1);
                    dataLine["Label"] = String.Format("<Scrap> {0}", i + 1);
                    dataLine["Enabled"] = true;

                    table.Add(dataLine);
                }

                return table;
            }
        }

        /// <summary>
        /// The row values set in Scraps must use these three column names.
        /// </summary>
        public static ColumnSet ScrapsColumns
        {
            get
            {
                ColumnSet columns = new ColumnSet();

                columns.Add("Path", typeof(String));
                columns.Add("Label", typeof(String));
                columns.Add("Enabled", typeof(bool));

                return columns;
            }
        }

        #endregion
    }
}
