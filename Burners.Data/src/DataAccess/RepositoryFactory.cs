/*
 * Builds data-access repositories for diagnostics, heat logs, event logs, external logs and
 * alarms. Each static method checks the requested source type. Only for SQLite does it wrap the
 * given context in a new SQLiteDataSource and pass that to the matching SQLite repository. Any
 * other type yields null, so callers must check the result before use.
 */
namespace Burners.Data.DataAccess
{
    public sealed class RepositoryFactory
    {
        /// <summary>
        /// The private constructor stops the class from being instantiated, so it is used only
        /// through its static methods.
        /// </summary>
        private RepositoryFactory()
        {
        }

        public static Burners.Data.DataAccess.IDiagnosticsRepository CreateDiagnosticsRepository(DataSourceType sourceType, DataAccessContext ctx)
        {
            // A source type other than SQLite gets null rather than an exception.
            if (sourceType != DataSourceType.SQLite)
            {
                return null;
            }
            // Each call creates its own data source, so repositories made by this factory never
            // share a SQLiteDataSource instance.
            SQLiteDataSource dataSource = new SQLiteDataSource(ctx);
            return new SQLiteDiagnosticsRepository(dataSource);
        }

        public static Burners.Data.DataAccess.IHeatLogsRepository CreateHeatLogsRepository(DataSourceType sourceType, DataAccessContext ctx)
        {
            if (sourceType != DataSourceType.SQLite)
            {
                return null;
            }
            SQLiteDataSource dataSource = new SQLiteDataSource(ctx);
            return new SQLiteHeatLogsRepository(dataSource);
        }

        public static Burners.Data.DataAccess.IEventLogsRepository CreateEventLogsRepository(DataSourceType sourceType, DataAccessContext ctx)
        {
            if (sourceType != DataSourceType.SQLite)
            {
                return null;
            }
            SQLiteDataSource dataSource = new SQLiteDataSource(ctx);
            return new SQLiteEventLogsRepository(dataSource);
        }

        public static IExternalLogsRepository CreateExternalLogsRepository(DataSourceType sourceType, DataAccessContext ctx)
        {
            if (sourceType != DataSourceType.SQLite)
            {
                return null;
            }
            SQLiteDataSource dataSource = new SQLiteDataSource(ctx);
            return new SQLiteExternalLogsRepository(dataSource);
        }

        public static Burners.Data.DataAccess.IAlarmsRepository CreateAlarmsRepository(DataSourceType sourceType, DataAccessContext ctx)
        {
            if (sourceType != DataSourceType.SQLite)
            {
                return null;
            }
            SQLiteDataSource dataSource = new SQLiteDataSource(ctx);
            return new SQLiteAlarmsRepository(dataSource);
        }
    }
}
