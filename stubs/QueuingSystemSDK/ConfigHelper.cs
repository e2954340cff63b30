// Stand-in for the queuing system SDK's config file helper: keeps an object as JSON in a file.
using Newtonsoft.Json;
using System;
using System.IO;

namespace QueuingSystemSDK
{
    public static class ConfigHelper
    {
        /// <summary>The file beside the program, or under Logger.RootPath when inRootPath.</summary>
        public static string PathOf(string file, bool inRootPath)
        {
            return Path.Combine(inRootPath ? Logger.RootPath : AppDomain.CurrentDomain.BaseDirectory, file);
        }

        /// <summary>The object kept in the file; null when there is none (or it can't be read and throwOnError is false).</summary>
        public static T Read<T>(string file, bool inRootPath, bool throwOnError) where T : class
        {
            try
            {
                string path = PathOf(file, inRootPath);
                return File.Exists(path) ? JsonConvert.DeserializeObject<T>(File.ReadAllText(path)) : null;
            }
            catch (Exception) when (!throwOnError)
            {
                return null;
            }
        }

        public static void Save<T>(string file, T config, bool inRootPath, bool throwOnError)
        {
            try
            {
                string path = PathOf(file, inRootPath);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, JsonConvert.SerializeObject(config, Formatting.Indented));
            }
            catch (Exception) when (!throwOnError)
            {
            }
        }
    }
}
