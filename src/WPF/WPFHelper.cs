using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace CallClient.WPF
{
    /// <summary>
    /// Window placement on the second screen and search of the visual tree.
    /// </summary>
    public static class WPFHelper
    {
        public static bool HasSecondaryScreen(Window window)
        {
            return System.Windows.Forms.Screen.AllScreens.Length > 1;
        }

        /// <summary>
        /// Maximizes the window on the first screen that is not the primary one (on the primary
        /// screen when there is no other).
        /// </summary>
        public static void MaximizeToSecondaryMonitor(this Window window)
        {
            var screen = System.Windows.Forms.Screen.AllScreens.FirstOrDefault(s => !s.Primary) ?? System.Windows.Forms.Screen.PrimaryScreen;
            window.WindowState = WindowState.Normal;
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = screen.WorkingArea.Left;
            window.Top = screen.WorkingArea.Top;
            window.WindowState = WindowState.Maximized;
        }

        /// <summary>
        /// Every element of type T below the parent in the visual tree.
        /// </summary>
        public static List<T> GetChilds<T>(DependencyObject parent) where T : DependencyObject
        {
            var childs = new List<T>();
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found)
                {
                    childs.Add(found);
                }
                childs.AddRange(GetChilds<T>(child));
            }
            return childs;
        }
    }
}
