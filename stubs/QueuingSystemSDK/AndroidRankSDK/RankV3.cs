// Stand-in for the mode-3 rating device (a handheld rater on a message channel). The device
// can't be had: this logs what it is told and has no report to give, so a rating ends when the
// program's countdown runs out.
using log4net;

namespace QueuingSystemSDK.AndroidRankSDK
{
    public static class RankV3
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(RankV3));

        /// <summary>The channel service's address.</summary>
        public static string ServiceUrl { get; set; }

        public static void Init(string channel, object options)
        {
            logger.InfoFormat("RankV3 Init {0} {1}: {2}", ServiceUrl, channel, JsonUtils.JsonSerializer(options));
        }

        public static void Push(string channel, string command, object payload)
        {
            logger.InfoFormat("RankV3 Push {0} {1}: {2}", channel, command, JsonUtils.JsonSerializer(payload));
        }

        /// <summary>The next rating the device reported; none here.</summary>
        public static RankReport GetReport(string channel)
        {
            return null;
        }

        public static void Acknowledge(string guid)
        {
        }

        public static void Commit(string guid)
        {
        }
    }

    /// <summary>A rating the device reported.</summary>
    public class RankReport
    {
        public string guid { get; set; }
        public int ticketUID { get; set; }
        public int rankResult { get; set; }
        public string taxerName { get; set; }
        public string taxerPhone { get; set; }
    }
}
