/*
 * User control that only loads its XAML; its toolbar thumb mouse-down handler has an empty body.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
namespace CallClient.WPF
{
    /// <summary>
    /// Menu.xaml 的交互逻辑
    /// </summary>
    public partial class Menu : UserControl
    {
        public Menu()
        {
            InitializeComponent();
        }

        private void ToolBarThumb_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
