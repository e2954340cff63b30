// Stand-in for the queuing system SDK's schema updater: creates the tables of the embedded
// schema.sql that the database doesn't have yet.
using System.IO;

namespace QueuingSystemSDK
{
    public static class DBUpdateManager
    {
        /// <summary>Throws when the database can't be brought up to the schema.</summary>
        public static void CheckUpdate()
        {
            using (var stream = typeof(DBUpdateManager).Assembly.GetManifestResourceStream("QueuingSystemSDK.schema.sql"))
            using (var reader = new StreamReader(stream))
            {
                DbHelperSQL.ExecuteNonQuery(reader.ReadToEnd());
            }
        }
    }
}
