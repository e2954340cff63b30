using QueuingSystemSDK;
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;

// The tests share the program's settings files (db.ini, app.ini), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CallClient.Tests
{
    /// <summary>A new, empty database with the program's tables, for one test.</summary>
    public static class TestDb
    {
        public static void Fresh()
        {
            string file = Path.Combine(Path.GetTempPath(), "callclient-test-" + Guid.NewGuid().ToString("N") + ".db");
            DbHelperSQL.SaveConnectionString("Data Source=" + file);
            DBUpdateManager.CheckUpdate();
        }

        public static void Exec(string sql, params object[] values)
        {
            DbHelperSQL.ExecuteNonQuery(sql, values);
        }

        public static void Setting(string name, string value)
        {
            Exec("INSERT OR REPLACE INTO system_param (NAME, VALUE) VALUES (@p0, @p1)", name, value);
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
