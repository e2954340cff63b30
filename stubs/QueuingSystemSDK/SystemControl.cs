// Stand-in for the queuing system SDK's system control: settings ([system_param]), the operation
// log ([operation_log]) and each window's status ([window_status]).
using System;
using System.Globalization;

namespace QueuingSystemSDK
{
    public static class SystemControl
    {
        /// <summary>The setting's value; null when it isn't set.</summary>
        public static string Get(string key)
        {
            object value = DbHelperSQL.ExecuteScalar("SELECT VALUE FROM [system_param] WHERE NAME = @p0", key);
            return value == null || value == DBNull.Value ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The setting's value, or the default when it isn't set or the settings can't be read yet
        /// (no connection string, or a new database whose tables aren't made).</summary>
        public static string Get(string key, string defaultValue)
        {
            try
            {
                return Get(key) ?? defaultValue;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static int Get(string key, int defaultValue)
        {
            return int.TryParse(Get(key, null), out int value) ? value : defaultValue;
        }

        public static void Log(int code, string text)
        {
            Log(code, text, null, null, null);
        }

        public static void Log(int code, string text, int winUid, int empUid)
        {
            Log(code, text, winUid, empUid, null);
        }

        public static void Log(int code, string text, int? winUid, int? empUid, string ticketId)
        {
            DbHelperSQL.ExecuteNonQuery("INSERT INTO [operation_log] (CODE, TEXT, WIN_UID, EMP_UID, TKT_ID, LOG_TIME) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                code, text, winUid, empUid, ticketId, DateTime.Now);
        }

        /// <summary>Records who is at the window and its status: 1 in use, 2 logged out, 3 paused.</summary>
        public static void ReportWindowStatus(int winUid, int empUid, int status)
        {
            DbHelperSQL.ExecuteNonQuery("INSERT OR REPLACE INTO [window_status] (WIN_UID, EMP_UID, STATUS, UPDATE_TIME) VALUES (@p0, @p1, @p2, @p3)",
                winUid, empUid, status, DateTime.Now);
        }

        public static void ReportWindowStatus(int winUid, int empUid, WindowStatus status)
        {
            ReportWindowStatus(winUid, empUid, (int)status);
        }
    }
}
