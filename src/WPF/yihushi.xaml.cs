/*
 * A window hosting a Browser control; Load navigates it to the URL string it is given.
 */
using System.Windows;
using System.Windows.Controls;

namespace CallClient.WPF
{
    /// <summary>
    /// yihushi.xaml 的交互逻辑
    /// </summary>
    public partial class yihushi : Window
    {
        public yihushi()
        {
            InitializeComponent();
        }

        public void Load(string url) 
        {
            Browser.Navigate(url);
        }
    }
}
