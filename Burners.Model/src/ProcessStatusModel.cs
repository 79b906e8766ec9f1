/*
 * Builds the empty message layout for process status: a Composite named "ProcessManager" with
 * Version and Timestamp properties, holding one "Status" table whose columns come from
 * GetStatusColumns. Every call constructs new objects, so callers can fill one model without
 * changing another.
 */
using System;
using Kernel.Message;

namespace Burners.Model
{
    public class ProcessStatusModel
    {
        public const int Version = 1;
        public const string ModelName = "ProcessManager";

        public static Composite GetModel()
        {
            Composite t= new Composite(ModelName)
                             {
                                 Properties =
                                     {
                                         {"Version", Version},
                                         {"Timestamp", DateTime.MinValue},
                                     }
                             };

            t.Add("Status", GetStatusTable());
            return t;
        }

        /// <summary>
        /// Any change to these columns or their types also changes the layout of the Status table
        /// that GetModel builds.
        /// </summary>
        public static ColumnSet GetStatusColumns()
        {
            ColumnSet colSet = new ColumnSet();

            colSet.Add("Id", typeof(string));
            colSet.Add("Name", typeof(string));
            colSet.Add("Started", typeof(DateTime));
            colSet.Add("LastUpdated", typeof(DateTime));
            colSet.Add("Progress", typeof(short));
            colSet.Add("Description", typeof(string));
            colSet.Add("Status", typeof(short));

            return colSet;
        }

        /// <summary>
        /// The variable holds a Table, not a ColumnSet; its columns are a fresh set from
        /// GetStatusColumns.
        /// </summary>
        private static Table GetStatusTable()
        {
            Table colSet = new Table("Status");

            colSet.Columns = GetStatusColumns();

            return colSet;
        }
    }
}
