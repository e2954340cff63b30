// Stand-in for the queuing system SDK's image helpers: pictures from resource/ beside the
// program, from the web (cached under Logger.RootPath) and from base64 text, for WinForms
// (System.Drawing) and WPF (ImageSource).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace QueuingSystemSDK
{
    public static class ResourceHelper
    {
        private static string ResourcePath(string file)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "resource", file);
        }

        /// <summary>A picture of resource/ (an animated GIF stays animated); null when it is missing.</summary>
        public static Image LoadResources(string file)
        {
            string path = ResourcePath(file);
            return File.Exists(path) ? Image.FromFile(path) : null;
        }

        public static Image LoadResources(string file, int width, int height)
        {
            Image image = LoadResources(file);
            return image == null ? null : new Bitmap(image, width, height);
        }

        /// <summary>A picture from the web, kept under cacheName; with refresh it is fetched again.</summary>
        public static Image LoadRemoteResources(string url, string cacheName, bool refresh)
        {
            string path = Path.Combine(Logger.RootPath, "cache", cacheName);
            try
            {
                if (refresh || !File.Exists(path))
                {
                    HttpDownloadFile(url, path);
                }
                return Image.FromFile(path);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static void HttpDownloadFile(string url, string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var client = new WebClient())
            {
                client.DownloadFile(url, path);
            }
        }

        public static Bitmap Base64ToBitmap(string base64)
        {
            if (string.IsNullOrEmpty(base64)) return null;
            return new Bitmap(new MemoryStream(Convert.FromBase64String(base64)));
        }

        /// <summary>A base64 picture scaled so that its longer side is size pixels, as base64 PNG.</summary>
        public static string Resize(string base64, int size)
        {
            using (Bitmap image = Base64ToBitmap(base64))
            {
                if (image == null) return null;
                double scale = (double)size / Math.Max(image.Width, image.Height);
                using (var resized = new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale))))
                using (var stream = new MemoryStream())
                {
                    resized.Save(stream, ImageFormat.Png);
                    return Convert.ToBase64String(stream.ToArray());
                }
            }
        }

        public static ImageSource LoadBitmapSource(Image image)
        {
            if (image == null) return null;
            var stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            return FromStream(stream);
        }

        public static ImageSource LoadBitmapSource(string file)
        {
            string path = ResourcePath(file);
            return File.Exists(path) ? FromStream(new MemoryStream(File.ReadAllBytes(path))) : null;
        }

        public static ImageSource LoadBitmapSourceByBase64(string base64)
        {
            return string.IsNullOrEmpty(base64) ? null : FromStream(new MemoryStream(Convert.FromBase64String(base64)));
        }

        public static ImageSource LoadRemoteImage(string url)
        {
            return string.IsNullOrEmpty(url) ? null : new BitmapImage(new Uri(url));
        }

        private static ImageSource FromStream(MemoryStream stream)
        {
            stream.Position = 0;
            var bitmap = new BitmapImage();
            bitmap.BeginInit();
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.StreamSource = stream;
            bitmap.EndInit();
            bitmap.Freeze();
            return bitmap;
        }
    }
}
