// Stand-in for the product's web-services server (not in the repository): Alarms.asmx, called by
// 013 AlarmsLogger, working through 001's alarms repository.
using System;
using System.Web.Services;

namespace Burners.Web
{
    /// <summary>
    /// Alarms in monthly files, Alarms/yyyy/yyyyMM.sqlite.
    /// </summary>
    [WebService(Namespace = "http://www.synolio.com/Burners")]
    [WebServiceBinding(Name = "AlarmsSoap", Namespace = "http://www.synolio.com/Burners")]
    public class Alarms : WebService
    {
        /// <summary>
        /// A serialized "Alarms" Composite holding Table "Alarms".
        /// </summary>
        [WebMethod]
        public void AddAlarm(byte[] buffer)
        {
            WebRoot.Alarms().AddAlarm(buffer);
        }

        /// <summary>
        /// Up to count lines "yyyyMMddTHHmmss.fffZ$Priority$Source$Message$InnerData" before timestamp.
        /// </summary>
        [WebMethod]
        public string[] GetAlarmsBefore(DateTime timestamp, short count)
        {
            return WebRoot.Alarms().GetAlarmsBefore(WebRoot.Utc(timestamp), count);
        }
    }
}
