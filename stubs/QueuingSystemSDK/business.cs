// Stand-in for the queuing system SDK's business entities: rows of [business] and [window_business].
using System.Collections.Generic;

namespace QueuingSystemSDK
{
    public class business
    {
        private static readonly Dictionary<string, List<business>> cache = new Dictionary<string, List<business>>();

        public int UID { get; set; }
        public string NAME { get; set; }
        public int ENABLED { get; set; }

        public business()
        {
        }

        public business(int uid)
        {
            DbHelperSQL.Load(this, "SELECT * FROM [business] WHERE UID = @p0", uid);
        }

        /// <summary>The businesses that fit the where text; with cached, the list an earlier
        /// call with the same text read.</summary>
        public static List<business> GetList(string where, bool cached)
        {
            lock (cache)
            {
                if (!cached || !cache.ContainsKey(where))
                {
                    cache[where] = DbHelperSQL.GetList<business>(where);
                }
                return cache[where];
            }
        }
    }

    /// <summary>A business served at a window; lower PRIORITY is called first.</summary>
    public class window_business
    {
        public int UID { get; set; }
        public int WIN_UID { get; set; }
        public int BIZ_UID { get; set; }
        public int PRIORITY { get; set; }

        public static List<window_business> GetList(string where)
        {
            return DbHelperSQL.GetList<window_business>(where);
        }
    }
}
