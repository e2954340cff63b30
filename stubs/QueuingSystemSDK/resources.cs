// Stand-in for the queuing system SDK's resources entity: media files (one row of [resources]).
using System.Collections.Generic;

namespace QueuingSystemSDK
{
    public class resources
    {
        public int UID { get; set; }
        /// <summary>e.g. RANK_MEDIA, the media the rating device shows while idle.</summary>
        public string CATEGORY { get; set; }
        /// <summary>Media type (RANK_MEDIA_TYPE), e.g. 0 pictures, 1 videos.</summary>
        public int TYPE { get; set; }
        public string URL { get; set; }

        public static List<resources> GetList(string category, int type)
        {
            return DbHelperSQL.Query<resources>("SELECT * FROM [resources] WHERE CATEGORY = @p0 AND TYPE = @p1 ORDER BY UID", category, type);
        }
    }
}
