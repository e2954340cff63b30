// Stand-in for the queuing system SDK's logging set-up, on log4net: a rolling log file under RootPath.
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using System;
using System.IO;
using System.Reflection;

namespace QueuingSystemSDK
{
    public static class Logger
    {
        /// <summary>The program's name, e.g. "CallClient".</summary>
        public static string ModuleName
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Name; }
        }

        /// <summary>The program's data folder, for logs and downloads.</summary>
        public static string RootPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "QueuingSystem", ModuleName); }
        }

        public static void Setup()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            layout.ActivateOptions();
            var appender = new RollingFileAppender
            {
                File = Path.Combine(RootPath, "logs", ModuleName + ".log"),
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                Layout = layout
            };
            appender.ActivateOptions();
            BasicConfigurator.Configure(LogManager.GetRepository(typeof(Logger).Assembly), appender);
        }

        /// <summary>No remote (Elasticsearch) appender is kept here; this starts the log afresh
        /// with the file appender alone.</summary>
        public static void ResetEsAppender()
        {
            LogManager.GetRepository(typeof(Logger).Assembly).ResetConfiguration();
            Setup();
        }
    }

    public static class LogHelper
    {
        /// <summary>The text of a small file under Logger.RootPath; "" when it is missing.</summary>
        public static string ReadConfig(string file)
        {
            string path = Path.Combine(Logger.RootPath, file);
            return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
        }
    }

    public static class VersionHelper
    {
        public static Version EntryAssemblyVersion
        {
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version; }
        }

        /// <summary>The installed version of an MSI product, from the uninstall key in the
        /// registry; the program's own version when it isn't installed that way.</summary>
        public static string GetVersion(string productCode)
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + productCode))
                {
                    string version = key?.GetValue("DisplayVersion") as string;
                    if (!string.IsNullOrEmpty(version)) return version;
                }
            }
            catch (Exception)
            {
            }
            return EntryAssemblyVersion.ToString();
        }
    }
}
