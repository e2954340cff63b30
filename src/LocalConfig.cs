/*
 * Stores the client's settings in app.ini through ConfigHelper, including server and API
 * addresses, the last login, language, window position and theme. Load reads the file into a
 * LocalConfig object and Save writes the current object back to the same file.
 */
using QueuingSystemSDK;

namespace CallClient
{
    public class LocalConfig
    {
        public string Server { get; set; }
        public string ApiAddress { get; set; }

        public string LoginMode { get; set; }

        public string LastUser { get; set; }

        public int? LastWindow { get; set; }

        public string LastPwd { get; set; }

        public string Lang { get; set; }

        public string OpenUrl { get; set; }

        public int TimeInterval { get; set; }

        public string Browser { get; set; }

        public string LOGUUID { get; set; }

        public double StartY { get; set; }

        public double StartX { get; set; }
        public string Theme { get; set; }

        public static LocalConfig Load()
        {
            var c = ConfigHelper.Read<LocalConfig>("app.ini", false, false);
            if (c == null)
            {
                c = new LocalConfig();
                // When reading returns null, a new instance is returned with TimeInterval set to
                // 10 and every other setting left at its default.
                c.TimeInterval = 10;
            }
            return c;
        }

        public void Save()
        {
            ConfigHelper.Save<LocalConfig>("app.ini", this, false, false);
        }
    }
}
