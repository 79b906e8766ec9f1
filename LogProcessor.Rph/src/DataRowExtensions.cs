namespace LogProcessor.Rph
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// AsDataView for the row queries of the writers: Mono's System.Data.DataSetExtensions throws
    /// PlatformNotSupportedException from EnumerableRowCollection.AsDataView. Being in this
    /// namespace, it is chosen before the System.Data one. The view is over a copy of the rows.
    /// </summary>
    internal static class DataRowExtensions
    {
        public static DataView AsDataView(this IEnumerable<DataRow> rows)
        {
            DataTable table = null;
            foreach (DataRow row in rows)
            {
                if (table == null)
                {
                    table = row.Table.Clone();
                }

                table.ImportRow(row);
            }

            return (table ?? new DataTable()).DefaultView;
        }
    }
}
