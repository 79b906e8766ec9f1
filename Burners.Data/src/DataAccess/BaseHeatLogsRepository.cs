/*
 * Stores heat log packages as serialized Composite files in a date-based folder tree under
 * Context.BasePath, while the log metadata is reached through abstract queries that subclasses
 * implement. SaveHeatLogFile names each file from its StartTime and Duration. GetPackages and
 * ContainsPackage rebuild that name from the StartTime and Duration columns returned by
 * GetLogsTable, while GetPackage matches any duration with a wildcard. The GetPackage* helpers
 * query one column at a single timestamp and fall back to a default when no row is found.
 * Disposing the repository disposes the data source it was given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Burners.Data;
using Kernel.Message;

namespace Burners.Data.DataAccess
{
  public abstract class BaseHeatLogsRepository: IHeatLogsRepository
  {
    /// <summary>
    /// Context is read through this field, so it must be non-null before any path-building method
    /// runs.
    /// </summary>
    protected IDataSource _dataSource;
    private bool disposed = false;

    public BaseHeatLogsRepository(IDataSource ds)
    {
      _dataSource = ds;
    }

    public void SaveHeatLogFile(Composite packageModel)
    {
      // Both properties must be present and boxed as exactly DateTime and double, or the unboxing
      // casts throw; a boxed int Duration, for example, fails.
      var startTimestamp = (DateTime)packageModel.Properties["StartTime"];
      var duration       = (double)packageModel.Properties["Duration"];

      // The folder is BasePath\yyyy\MMdd\ with a trailing backslash, created on first use.
      var path = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:yyyy}\\{1:MMdd}\\", this.Context.BasePath, startTimestamp);
      if (!Directory.Exists(path))
        Directory.CreateDirectory(path);

      // T and Z are copied literally and the timestamp is formatted as given, without UTC
      // conversion. A Duration of 125.0 gives "$00125.bin", and 125.6 rounds to "$00126.bin".
      // WriteAllBytes overwrites an existing file with the same name.
      var file = string.Format (CultureInfo.InvariantCulture, "{0}{1:yyyyMMddTHHmmssZ}${2:00000}.bin", path, startTimestamp, duration);
      File.WriteAllBytes (file, MessageHandler.Serialize (packageModel));
    }

    public abstract Table GetLogsTable(string fieldNames, DateTime utcFrom, DateTime utcTo);

    public abstract Table GetLogsTable(string fieldNames, DateTime utcFrom, DateTime utcTo, bool partialInclusive);
    
    public abstract Table GetLogsTable(DateTime utcTimestamp);

    public abstract Table GetLogsTable(long heatNumber);

    public abstract Table GetLogsByStartTimeTable(DateTime utcFrom, DateTime utcTo);

    public abstract Table GetLogsByStartTimeTable(DateTime utcFrom, DateTime utcTo, string orderBy);

    public abstract void NewHeatLog(DateTime utcStartTime);
    
    public abstract void SaveHeatNumber(DateTime utcStartTime, long heatNumber);

    public abstract void SaveHeatResume(DateTime utcStartTime, Table heatResume);

    public abstract void UpdateHeatResume(DateTime utcStartTime, IDictionary<string, object> values);

    public abstract Table GetNextHeat(DateTime utcTimestamp);

    public abstract Table GetPreviousHeat(DateTime utcTimestamp);

    public abstract string[] GetExternalVariables (int year);

    public abstract Table GetHeatLogsTableExtended(string heatColumns, string externalColumns, 
      DateTime utcFrom, DateTime utcTo, bool partialInclusive);

    public abstract Table GetLogsTableVer2(string strColumnNames, DateTime utcFrom, DateTime utcTo, bool partialInclusive);

    public abstract int SaveWaterLeakEvent(Table data);

    public abstract int SaveWaterLeakDetection(Table data);

    public abstract int DeleteWaterLeakEvent(DateTime utcTimestamp);

    public abstract Table GetWaterLeakEvents(DateTime utcFrom, DateTime utcTo);

    public abstract Table GetWaterLeakEvents(DateTime utcFrom, DateTime utcTo, int limit, bool partialInclusive);

    public abstract Table GetWaterLeakEvents(long heatNumber);

    public abstract Table GetWaterLeakEvents(long heatNumber, DateTime utcTimestamp);

    public abstract Table GetWaterLeakDetections(DateTime utcFrom, DateTime utcTo, bool partialInclusive);

    public abstract Table GetWaterLeakDetections(DateTime utcFrom, DateTime utcTo);

    public abstract Table GetWaterLeakDetectionsHistory();

    public abstract Table GetStatistics(DateTime utcFrom);

    public abstract Table GetFullStatistics(DateTime utcFrom);

    public abstract Table GetHeatsWLDetectionAndEvents(DateTime utcFrom, DateTime utcTo);

    public abstract Table GetHeatsWLDetection(DateTime utcFrom, DateTime utcTo, bool partialInclusive);

    public abstract Table GetHeatsWLDetection(DateTime utcFrom, DateTime utcTo);

    public abstract Table GetNextWaterLeakEvent(DateTime utcTimestamp);

    public abstract Table GetPreviousWaterLeakEvent(DateTime utcTimestamp);

    public abstract Composite GetHeatsWLEvents(IList<string> paths, DateTime utcFrom, DateTime utcTo);

    public abstract DateTime GetLastHeatStartTime(long heatNumber);

    public abstract bool IsWaterLeakActive(DateTime utcTs);

    public abstract int CountLogsTable(DateTime utcFrom, DateTime utcTo, bool partialInclusive);


    #region Property Region

    public IDataSource DataSource { get { return _dataSource; } }

    public DataAccessContext Context { get { return _dataSource.Context; } }

    #endregion

    #region Package retrieval methods

    public byte[] GetPackage(DateTime utcTimestamp)
    {
      // Only Utc-kind timestamps are accepted, although the message speaks of an end time.
      if (utcTimestamp.Kind != DateTimeKind.Utc)
      {
        throw new ArgumentException("The given end time must be UTC kind.");
      }

      var path = string.Format(CultureInfo.InvariantCulture, "{0}\\{1:yyyy}\\{1:MMdd}\\", this.Context.BasePath, utcTimestamp);
      if (Directory.Exists(path))
      {
        // The wildcard after '$' matches any duration, so only the start time to the second is
        // needed. If several files match, the first one GetFiles returns is used, and that method
        // does not guarantee an order.
        var searchName = string.Format(CultureInfo.InvariantCulture, "{0:yyyyMMddTHHmmssZ}$*.bin", utcTimestamp);
        var info = new DirectoryInfo(path);
        var files = info.GetFiles(searchName);
        if (files != null && files.Length > 0)
        {
          return File.ReadAllBytes(files[0].FullName);
        }
      }

      // Returns null when the day folder or a matching file is missing.
      return null;
    }

    public System.Collections.ArrayList GetPackages(DateTime utcFrom, DateTime utcTo)
    {
      var img = new System.Collections.ArrayList();
      // Swapping the bounds lets a reversed range work like the forward one.
      if (utcFrom > utcTo)
      {
        var tmp = utcFrom;
        utcFrom = utcTo;
        utcTo = tmp;
      }

      // Relies on the subclass returning StartTime and Duration columns; Convert tolerates values
      // of other compatible types.
      var t = this.GetLogsTable("StartTime, Duration", utcFrom, utcTo);
      if (t != null && t.Count > 0)
      {
        foreach (DataLine line in t)
        {
          var path = string.Format(CultureInfo.InvariantCulture, 
            "{0}\\{1:yyyy}\\{1:MMdd}\\{1:yyyyMMddTHHmmssZ}${2:00000}.bin", 
            this.Context.BasePath, 
            Convert.ToDateTime(line["StartTime"], CultureInfo.InvariantCulture), 
            Convert.ToDouble(line["Duration"], CultureInfo.InvariantCulture));

          if (!string.IsNullOrEmpty(path))
          {
            // Rows with no file on disk are skipped, so the list of byte arrays can be shorter
            // than the table.
            if (File.Exists(path))
            {
              var x = File.ReadAllBytes(path);
              img.Add(x);
            }
          }
        }
      }

      return img;
    }

    public bool ContainsPackage(DateTime utcTimestamp)
    {
      // Queries a zero-width range and uses only the first row. Unlike GetPackages, it casts
      // directly, so the columns must hold DateTime and double.
      var t = this.GetLogsTable ("StartTime, Duration", utcTimestamp, utcTimestamp);
      if (t != null && t.Count > 0)
      {
        var path = string.Format (CultureInfo.InvariantCulture, 
          "{0}\\{1:yyyy}\\{1:MMdd}\\{1:yyyyMMddTHHmmssZ}${2:00000}.bin",
          this.Context.BasePath,
          (DateTime)t[0]["StartTime"],
          (double)t[0]["Duration"]);
        return File.Exists (path);
      }

      return false;
    }

    public DateTime GetPackageStartTime(DateTime utcTimestamp)
    {
      // Falls back to the timestamp passed in when no log row is found.
      var tbl = GetLogsTable("StartTime", utcTimestamp, utcTimestamp);
      if (tbl != null && tbl.Count > 0)
      {
        return (DateTime)tbl[0]["StartTime"];
      }

      return utcTimestamp;
    }

    public DateTime GetPackageEndTime(DateTime utcTimestamp)
    {
      // Returns DateTime.MinValue when there is no row or EndTime is null.
      var tbl = GetLogsTable("EndTime", utcTimestamp, utcTimestamp);
      if (tbl != null && tbl.Count > 0)
      {
        var result = tbl[0]["EndTime"];
        if (result != null)
        {
          return (DateTime)result;
        }
      }

      return DateTime.MinValue;
    }

    public long GetPackageHeatNumber(DateTime utcStartTime)
    {
      // Returns -1 when there is no row, the value is null, or it is not a boxed long, since the
      // cast then throws and is caught.
      var tbl = GetLogsTable("HeatNumber", utcStartTime, utcStartTime);
      if (tbl != null && tbl.Count > 0)
      {
        try 
        {
          if (tbl[0]["HeatNumber"] != null)
            return (long)tbl[0]["HeatNumber"];
          else return -1;
        }
        catch 
        {
          return -1;
        }
      }

      return -1;
    }

    #endregion
    
    #region IDisposable stuff
    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      if (!this.disposed)
      {
        // Disposes the data source passed to the constructor, so a source shared with other
        // objects can't be used after this repository is disposed.
        if (disposing)
        {
          // Dispose managed resources
          this._dataSource.Dispose();
        }
      }
    }
    #endregion
  }
}
