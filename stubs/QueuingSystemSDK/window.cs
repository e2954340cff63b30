// Stand-in for the queuing system SDK's window (service counter) entity: one row of [window].
using System.Collections.Generic;
using System.Linq;

namespace QueuingSystemSDK
{
    public class window
    {
        public int UID { get; set; }
        public string NAME { get; set; }
        /// <summary>The window's number on the LED screens.</summary>
        public string SID { get; set; }
        /// <summary>Idle text of the window's LED and rating device.</summary>
        public string LED_TEXT { get; set; }
        public string LED_ADDRESS { get; set; }
        /// <summary>Address or channel of the window's rating device.</summary>
        public string RANK_ADDRESS { get; set; }
        /// <summary>The window's own rating mode; null: the RANK_MODE setting holds.</summary>
        public int? RANK_MODE { get; set; }
        public int ENABLED { get; set; }

        public static List<window> GetList(string where)
        {
            return DbHelperSQL.GetList<window>(where);
        }

        /// <summary>The businesses the window serves, by priority.</summary>
        public static List<business> GetBusinessList(int winUid)
        {
            return DbHelperSQL.Query<business>("SELECT B.* FROM [business] B JOIN [window_business] WB ON WB.BIZ_UID = B.UID WHERE WB.WIN_UID = @p0 ORDER BY WB.PRIORITY, B.UID", winUid);
        }

        /// <summary>The address of the service of that type the window is mapped to; null when none.</summary>
        public static string GetServiceAddress(int winUid, ServiceType type)
        {
            return Mappings(winUid, type).Select(m => m.SERVICE_URL).FirstOrDefault(url => !string.IsNullOrEmpty(url));
        }

        /// <summary>The LED screens of that type the window is mapped to.</summary>
        public static List<LedClient> GetMappingParamsAsLedClient(int winUid, ServiceType type)
        {
            return Mappings(winUid, type).Where(m => !string.IsNullOrEmpty(m.LED_ADDRESS)).Select(m => new LedClient(m.LED_ADDRESS, m.LED_DRIVER)).ToList();
        }

        private static List<window_service> Mappings(int winUid, ServiceType type)
        {
            return DbHelperSQL.Query<window_service>("SELECT * FROM [window_service] WHERE WIN_UID = @p0 AND SERVICE_TYPE = @p1 ORDER BY UID", winUid, (int)type);
        }
    }

    /// <summary>A row of [window_service]: a window mapped to a service (URL) and, for LED
    /// services, a screen (address and driver).</summary>
    public class window_service
    {
        public int UID { get; set; }
        public int WIN_UID { get; set; }
        public int SERVICE_TYPE { get; set; }
        public string SERVICE_URL { get; set; }
        public string LED_ADDRESS { get; set; }
        public string LED_DRIVER { get; set; }
    }
}
