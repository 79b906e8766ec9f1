/*
 * Holds the data source shared by the CarbEstim and SlagSample partial files, and on construction
 * upgrades the columns of every existing yearly file.
 */
namespace Burners.Data.DataAccess
{
    using Kernel.Message;
    using System;
    using System.Data.Common;
    using System.Data.SQLite;
    using System.IO;

    public partial class SQLiteEventLogsRepository : IEventLogsRepository
    {
        #region Fields

        protected IDataSource _dataSource;
        private bool disposed;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Creates BasePath if it is absent, then visits each subdirectory whose name parses as an
        /// integer year and runs both compatibility checks on the yearly files there. Folders for
        /// years outside 2000–2100, or with no file, get a null connection and are skipped.
        /// </summary>
        public SQLiteEventLogsRepository(SQLiteDataSource ds)
        {
            _dataSource = ds;

            if (!Directory.Exists(ds.Context.BasePath))
                Directory.CreateDirectory(ds.Context.BasePath);

            DirectoryInfo directory = new DirectoryInfo(ds.Context.BasePath);
            DirectoryInfo[] subdirs = directory.GetDirectories();
            if (subdirs != null && subdirs.Length > 0)
            {
                for (int i = 0; i < subdirs.Length; i++)
                {
                    string sd = subdirs[i].Name;
                    int utcYear;
                    if (Int32.TryParse(sd, out utcYear))
                    {
                        SQLiteConnection conn;

                        conn = GetCarbEstimConnection(utcYear, false);
                        if (conn != null)
                            CheckCarbEstimDBCompatibility(conn);

                        conn = GetSlagSampleConnection(utcYear, false);
                        if (conn != null)
                            CheckSlagSampleDBCompatibility(conn);
                    }
                }
            }
        }


        #endregion Constructors

        #region Properties

        public IDataSource DataSource
        {
            get
            {
                return _dataSource;
            }
        }

        #endregion Properties

        #region IRepository Members

        /// <summary>
        /// Context, and with it BasePath, comes from the data source, and the partial files build
        /// every yearly path from it.
        /// </summary>
        public DataAccessContext Context
        {
            get
            {
                return _dataSource.Context;
            }
        }

        #endregion IRepository Members


        #region Dispose Pattern

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing releases the data source passed to the constructor, so the repository owns it.
        /// With disposing false nothing is released.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Release disposable objects used by this instance here.
                    _dataSource.Dispose();
                }
            }
        }

        #endregion Dispose Pattern
    }
}
