/*
 * Formats a SQLiteException into a multi-line report and logs it through IEventLogger.Error, with
 * the caller's message first and the report as the detail string.
 */
namespace LogProcessor.Core.Db.SQLite
{
  using System.Collections;
  using System.Globalization;
  using System.Text;

  using global::System.Data.SQLite;

  public static class EventLoggerExtensions
  {
    #region Public Methods

    public static void SQLiteException(this IEventLogger logger, string message, SQLiteException ex)
    {
      StringBuilder strError = new StringBuilder();
      strError.AppendLine("Code: " + ex.ErrorCode.ToString(CultureInfo.InvariantCulture));
      strError.AppendLine(ex.Message);
      if (ex.Data != null && ex.Data.Count > 0)
      {
        strError.AppendLine("Data: ");
        foreach (DictionaryEntry ent in ex.Data)
        {
          // Each Data entry becomes one tab-indented "key = value" line, placed between the
          // message and the stack trace.
          strError.AppendLine(string.Format(CultureInfo.InvariantCulture, "\t{0} = {1}", ent.Key.ToString(), ent.Value.ToString()));
        }
      }
      strError.AppendLine(ex.StackTrace);

      logger.Error(message, strError.ToString());
    }

    #endregion // Methods
  }
}
