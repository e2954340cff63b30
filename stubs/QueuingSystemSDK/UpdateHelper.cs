// Stand-in for the queuing system SDK's client updater: asks the update server for the newest
// package, and when it is newer than this program, downloads it, starts it and quits.
using System;
using System.Diagnostics;
using System.IO;

namespace QueuingSystemSDK
{
    public static class UpdateHelper
    {
        /// <summary>Nothing when no update address is set. With force, the package is installed
        /// even when it isn't newer. Throws when the server can't be asked or the package can't
        /// be had.</summary>
        public static void RunCheck(string url, Version current, bool force)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }
            var reply = JsonUtils.JsonDeserialize<ApiResponse<VersionsPackage>>(HttpUtils.Get(url));
            if (reply == null || reply.code != 0 || reply.data == null || (!force && new Version(reply.data.version) <= current))
            {
                return;
            }
            string file = Path.Combine(Logger.RootPath, "Download", Path.GetFileName(new Uri(reply.data.path).LocalPath));
            ResourceHelper.HttpDownloadFile(reply.data.path, file);
            Process.Start(file);
            Environment.Exit(0);
        }
    }

    /// <summary>The Windows cursor calls the program makes.</summary>
    public static class WinAPIHelper
    {
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool GetCursorPos(ref System.Drawing.Point point);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool SetCursorPos(int x, int y);
    }
}
