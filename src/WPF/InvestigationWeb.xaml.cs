/*
 * A centered window that navigates its IWeb control to investigationURL once it has loaded. The
 * caller must set investigationURL before the window loads, because a null or relative value makes
 * the Uri constructor throw.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using QueuingSystemSDK;

namespace CallClient.WPF
{
    /// <summary>
    /// InvestigationWeb.xaml 的交互逻辑
    /// </summary>
    public partial class InvestigationWeb : Window
    {
        public InvestigationWeb()
        {
            InitializeComponent();
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            this.Loaded += InvestigationWeb_Loaded;
        }

        public string investigationURL;
        public int cstime;
        System.Timers.Timer aTimer = new System.Timers.Timer();
        private void InvestigationWeb_Loaded(object sender, RoutedEventArgs e)
        {
            Uri url = new Uri(investigationURL);
            this.IWeb.Navigate(url);
        }
    }
}
