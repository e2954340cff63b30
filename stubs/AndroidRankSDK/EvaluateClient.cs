// Stand-in for the Android rating tablet's SDK (mode 1). The tablet is a device that can't be
// had: EvaluateClient logs what it is told and never reports a rating, so the program's
// countdown ends each rating; initialize reports that no device answered. ImageUtils really
// captures the screen.
using log4net;
using QueuingSystemSDK;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AndroidRankSDK
{
    public static class EvaluateClient
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(EvaluateClient));

        /// <summary>The window the tablet stands at.</summary>
        public static window CurrentWindow { get; set; }

        public static void initialize(string title, employee emp, int waitSeconds)
        {
            initialize(title, emp, waitSeconds, false, null);
        }

        /// <summary>Connects to the tablet; the callback hears how it went.</summary>
        public static void initialize(string title, employee emp, int waitSeconds, bool reconnect, SocketHelper.DG_CallBack callback)
        {
            logger.InfoFormat("initialize {0} {1} {2}s window {3}", title, emp?.NAME, waitSeconds, CurrentWindow?.RANK_ADDRESS);
            callback?.Invoke(SocketHelper.WKSTATE.Inited, 1, "没有连接到评价器设备", null);
        }

        public static void ShowString(string ledText, string text, Brush color)
        {
            ShowString(ledText, text, color, null);
        }

        public static void ShowString(string ledText, string text, Brush color, Image picture)
        {
            logger.InfoFormat("ShowString {0} {1}", ledText, text);
        }

        /// <summary>Asks the customer to rate the ticket; the tablet would answer through callback.</summary>
        public static void evaluate(ticket t, employee emp, Action<string> callback)
        {
            logger.InfoFormat("evaluate {0} {1}", t?.TKT_ID, emp?.NAME);
        }

        public static void welcome(string ledText, string tips, Person person)
        {
            logger.InfoFormat("welcome {0} {1} {2}", ledText, tips, person?.name);
        }

        /// <summary>The clerk's photo as the tablet shows it (base64).</summary>
        public static string GetHead(employee emp)
        {
            return emp?.IMAGE_BASE64 ?? "";
        }

        /// <summary>Mirrors the screen (or an area of it) to the tablet.</summary>
        public static void printScreen(Rectangle? area = null)
        {
            logger.InfoFormat("printScreen {0}", area);
        }

        public static void cancelPrintScreen(int delay = 0)
        {
            logger.Info("cancelPrintScreen");
        }

        public static void CaptureScreen(Bitmap image)
        {
            logger.InfoFormat("CaptureScreen {0}x{1}", image?.Width, image?.Height);
        }

        public static void closeEvaluate()
        {
            logger.Info("closeEvaluate");
        }

        public static void Exit()
        {
            logger.Info("Exit");
        }

        /// <summary>Whether the tablet updates itself over the network.</summary>
        public static bool IsNetwork()
        {
            return false;
        }

        public static void updateversion(string url, string unitCode)
        {
            logger.InfoFormat("updateversion {0} {1}", url, unitCode);
        }

        public static void Update(string apkPath)
        {
            logger.InfoFormat("Update {0}", apkPath);
        }
    }

    /// <summary>A person as the tablet shows and reports them.</summary>
    public class Person
    {
        public string name { get; set; }
        public string id { get; set; }
        public string sex { get; set; }
        public int grade { get; set; }
        public string part { get; set; }
        public string avatar { get; set; }
    }

    /// <summary>The rating the tablet reports for a ticket.</summary>
    public class TicketInfo
    {
        public int grade { get; set; }
        public string contactname { get; set; }
        public string contactphone { get; set; }
    }

    /// <summary>A message from the tablet; cmdId 2 carries a rating.</summary>
    public class SocketMsg
    {
        public int cmdId { get; set; }
        public SocketMsgBody msg { get; set; }
    }

    public class SocketMsgBody
    {
        public Person person { get; set; }
        public TicketInfo ticketinfo { get; set; }
    }

    public delegate void EvaluateEndHander(Person person, TicketInfo ticket);

    public static class ImageUtils
    {
        /// <summary>A picture of the primary screen.</summary>
        public static Image capturescreen()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            var image = new Bitmap(bounds.Width, bounds.Height);
            using (var g = Graphics.FromImage(image))
            {
                g.CopyFromScreen(bounds.Location, Point.Empty, bounds.Size);
            }
            return image;
        }
    }
}
