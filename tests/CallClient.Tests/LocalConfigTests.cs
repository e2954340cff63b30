/*
 * Round-trips LocalConfig through app.ini in the program's directory. Deleting the file first
 * makes the first Load start from defaults (TimeInterval 10), and after Save a second Load must
 * return every value set. File.Delete does not throw when the file is already absent.
 */
using System.IO;
using Xunit;

namespace CallClient.Tests
{
    public class LocalConfigTests
    {
        [Fact]
        public void SaveThenLoadKeepsTheLastLoginInAppIni()
        {
            string ini = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "app.ini");
            File.Delete(ini);
            var config = LocalConfig.Load();
            Assert.Equal(10, config.TimeInterval);
            config.LastUser = "zhangsan";
            config.LastWindow = 3;
            config.LoginMode = "V2";
            config.Lang = "english";
            config.Theme = "dark";
            config.Save();

            var loaded = LocalConfig.Load();

            Assert.True(File.Exists(ini));
            Assert.Equal("zhangsan", loaded.LastUser);
            Assert.Equal(3, loaded.LastWindow);
            Assert.Equal("V2", loaded.LoginMode);
            Assert.Equal("english", loaded.Lang);
            Assert.Equal("dark", loaded.Theme);
        }
    }
}
