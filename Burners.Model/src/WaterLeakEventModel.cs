/*
 * Builds and converts the message shapes for one water leak event: a named Composite with seven
 * typed properties, a matching seven-column table schema, and zeroed statistics collections. The
 * Model getter supplies the defaults, ToModel overlays values from a DataLine row, and ToTable
 * turns a model back into a one-row Table built on GetColumns. The property names and types in
 * Model, GetColumns, ToModel and ToTable have to stay in step, because ToTable reads each property
 * with an exact cast.
 */
namespace Burners.Model
{
    using System;
    using System.Collections.Generic;
    using Kernel.Message;

    /// <summary>
    /// Burners Alert Composite model.
    /// </summary>
    public class WaterLeakEventModel
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WaterLeakEventModel"/> class.
        /// </summary>
        private WaterLeakEventModel()
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the water ingres model.
        /// </summary>
        /// <value>
        /// Water leak model.
        /// </value>
        public static Composite Model
        {
            // Each access builds a new Composite, so a caller that changes the returned model does
            // not alter what later callers get.
            get
            {
                Composite alertModel = new Composite("WaterLeakEvent");

                alertModel.Properties.Add("Timestamp", DateTime.MinValue);
                // The literal types here set the stored types: 0L keeps HeatNumber a boxed long,
                // and ToTable's (long) cast would fail on a boxed int.
                alertModel.Properties.Add("HeatNumber", 0L);
                alertModel.Properties.Add("FixForHeatNumber", 0L);
                alertModel.Properties.Add("EventType", 0);
                alertModel.Properties.Add("LeakSeverity", 0);
                alertModel.Properties.Add("LeakLocation", 0);
                alertModel.Properties.Add("LeakPanel", "");

                return alertModel;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Translates alert event DataLine to Composite model.
        /// </summary>
        /// <param name="data">Alert event DataLine.</param>
        /// <returns>Alert event model.</returns>
        public static Composite ToModel(DataLine data)
        {
            // Starting from the defaults means any column that is missing or null in the row keeps
            // its default value in the result.
            Composite model = Model;

            // A null row or one with no columns returns the default model unchanged, with no
            // error.
            if ((data != null) && (data.Columns.Count > 0))
            {
                // Timestamp is set only when present, so a null Timestamp in the row keeps
                // the DateTime.MinValue default.
                if (data["Timestamp"] != null)
                {
                    KernelMessageUtils.SetValue(model, "Timestamp", data["Timestamp"]);
                }

                if (data["HeatNumber"] != null)
                {
                    // Convert.ToInt64 turns whatever numeric type the column holds into a long, so
                    // an int 42 from the row is stored as 42L and ToTable's cast still works. A
                    // string that is not a number throws here.
                    KernelMessageUtils.SetValue(model, "HeatNumber", Convert.ToInt64(data["HeatNumber"]));
                }

                if (data["FixForHeatNumber"] != null)
                {
                    KernelMessageUtils.SetValue(model, "FixForHeatNumber", Convert.ToInt64(data["FixForHeatNumber"]));
                }

                if (data["EventType"] != null)
                {
                    // Stored as int to match the (int) cast in ToTable. A source value outside the
                    // int range throws an OverflowException.
                    KernelMessageUtils.SetValue(model, "EventType", Convert.ToInt32(data["EventType"]));
                }

                if (data["LeakSeverity"] != null)
                {
                    KernelMessageUtils.SetValue(model, "LeakSeverity", Convert.ToInt32(data["LeakSeverity"]));
                }

                if (data["LeakLocation"] != null)
                {
                    KernelMessageUtils.SetValue(model, "LeakLocation", Convert.ToInt32(data["LeakLocation"]));
                }

                if (data["LeakPanel"] != null)
                {
                    // Convert.ToString keeps LeakPanel a string even when the column holds some
                    // other type.
                    KernelMessageUtils.SetValue(model, "LeakPanel", Convert.ToString(data["LeakPanel"]));
                }
            }

            return model;
        }

        /// <summary>
        /// Gets the statistics model.
        /// </summary>
        /// <returns>Water Leak event statistics model.</returns>
        public static Collection GetStatisticsModel()
        {
            // Three event counters for day, week and month, each starting at zero.
            Collection model = new Collection("WaterLeakEventsStatistic");

            model.Add("DayEvents", typeof(int), 0);
            model.Add("WeekEvents", typeof(int), 0);
            model.Add("MonthEvents", typeof(int), 0);

            return model;
        }

        /// <summary>
        /// Gets the full statistics model.
        /// </summary>
        /// <returns>Water Leak event full statistics model.</returns>
        public static Collection GetFullStatisticsModel()
        {
            // Five categories (None, Events, Detected, False, Missed) times day, week and month
            // give fifteen integer counters, all starting at zero.
            Collection model = new Collection("WaterLeakFullStatistic");

            model.Add("DayNone", typeof(int), 0);
            model.Add("WeekNone", typeof(int), 0);
            model.Add("MonthNone", typeof(int), 0);

            model.Add("DayEvents", typeof(int), 0);
            model.Add("WeekEvents", typeof(int), 0);
            model.Add("MonthEvents", typeof(int), 0);

            model.Add("DayDetected", typeof(int), 0);
            model.Add("WeekDetected", typeof(int), 0);
            model.Add("MonthDetected", typeof(int), 0);

            model.Add("DayFalse", typeof(int), 0);
            model.Add("WeekFalse", typeof(int), 0);
            model.Add("MonthFalse", typeof(int), 0);

            model.Add("DayMissed", typeof(int), 0);
            model.Add("WeekMissed", typeof(int), 0);
            model.Add("MonthMissed", typeof(int), 0);

            return model;
        }

        /// <summary>
        /// Retrieves the ColumnSet for the alert event table.
        /// </summary>
        /// <returns>Alert event ColumnSet.</returns>
        public static ColumnSet GetColumns()
        {
            // These names and types mirror the properties of Model, so a row built on this schema
            // accepts every value that ToTable copies.
            ColumnSet columns = new ColumnSet();

            columns.Add("Timestamp", typeof(DateTime));
            columns.Add("HeatNumber", typeof(long));
            columns.Add("FixForHeatNumber", typeof(long));
            columns.Add("EventType", typeof(int));
            columns.Add("LeakSeverity", typeof(int));
            columns.Add("LeakLocation", typeof(int));
            columns.Add("LeakPanel", typeof(string));

            return columns;
        }

        /// <summary>
        /// Converts the specified alert event model to
        /// the corresponding Table.
        /// </summary>
        /// <param name="model">Alert event model.</param>
        /// <returns>Alert event Table</returns>
        public static Table ToTable(Composite model)
        {
            // The table takes the model's name, so a model built from Model or ToModel produces a
            // table named WaterLeakEvent.
            Table alertTable = new Table(model.Name);

            alertTable.Columns = WaterLeakEventModel.GetColumns();
            DataLine dl = alertTable.NewDataLine();

            // Each cast unboxes, so it needs the exact stored type. A model whose property holds
            // some other type throws an InvalidCastException here.
            dl["Timestamp"] = (DateTime)model.Properties["Timestamp"];
            dl["HeatNumber"] = (long)model.Properties["HeatNumber"];
            dl["FixForHeatNumber"] = (long)model.Properties["FixForHeatNumber"];
            dl["EventType"] = (int)model.Properties["EventType"];
            dl["LeakSeverity"] = (int)model.Properties["LeakSeverity"];
            dl["LeakLocation"] = (int)model.Properties["LeakLocation"];
            dl["LeakPanel"] = (string)model.Properties["LeakPanel"];

            // The table always holds exactly one row, built from the given model.
            alertTable.Add(dl);

            return alertTable;
        }

        #endregion

        #region Public fields

        /// <summary>
        /// Defines mapping between ColumnSet and Database-friendly SqlPath.
        /// </summary>
        public static readonly Dictionary<string, string> ColumnPath = new Dictionary<string, string>()
                                                    {
                                                        { "EventType", "wle.EventType" },
                                                        { "FixForHeatNumber", "wle.FixForHeatNumber" },
                                                        { "LeakSeverity", "wle.LeakSeverity" },
                                                        { "LeakLocation", "wle.LeakLocation" },
                                                        { "LeakPanel", "wle.LeakPanel" },
                                                        { "Event", "wle.Event" }
                                                    };

        #endregion
    }
}
