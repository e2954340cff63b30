/*
 * Hosts the ticket history window. The constructor builds a HistoryViewModel over the main view
 * model, and a WinForms timer then reruns that model's LoadCommand every two seconds. The timer is
 * started in Window_Loaded after one immediate load, and it is disposed in OnClosed.
 */
using log4net;
using QueuingSystemSDK;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
namespace CallClient.WPF
{
    /// <summary>
    /// History.xaml 的交互逻辑
    /// </summary>
    public partial class History : HandyControl.Controls.Window
    {
        /// <summary>
        /// Created in the constructor, started in Window_Loaded and disposed in OnClosed, so it
        /// only ticks while the window is open.
        /// </summary>
        System.Windows.Forms.Timer _timer = null;

        public History(MainViewModel model)
        {
            InitializeComponent();
            this.DataContext = new HistoryViewModel(model, this);
            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 2000;
            _timer.Tick += _timer_Tick;
        }

        private void _timer_Tick(object sender, EventArgs e)
        {

            // A DataContext replaced by something other than a HistoryViewModel makes each tick a
            // no-op.
            var vm = DataContext as HistoryViewModel;
            if (vm != null)
            {
                vm.LoadCommand.Execute(this);

            }

        }

        private void ToolBarThumb_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Loads once right away so the grid fills before the first 2000 ms interval passes.
            _timer_Tick(null, null);
            _timer.Start();
        }

        protected override void OnClosed(EventArgs e)
        {
            // A closed window reloads no more.
            _timer.Dispose();
            base.OnClosed(e);
        }
    }
}
