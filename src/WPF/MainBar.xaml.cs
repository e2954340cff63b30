/*
 * Runs the always-on-top main toolbar window, which stays out of the taskbar and is reached again
 * through a tray icon. On load it asks the view model to resume a stored ticket. A close request
 * is passed to the view model's exit command and the close itself is then cancelled. The window
 * can be dragged by its toolbar thumb or by a left mouse press.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace CallClient.WPF
{
    /// <summary>
    /// MainBar.xaml 的交互逻辑
    /// 主操作栏
    /// </summary>
    public partial class MainBar
    {
        public MainBar()
        {
            InitializeComponent();
            Menu.ToolBarThumb.DragDelta += ToolBarThumb_DragDelta;
            Closing += MainBar_Closing;
            Loaded += MainBar_Loaded;
            this.ShowInTaskbar = false;
            this.Topmost = true;
        }

        /// <summary>
        /// WPF启动窗口后触发，恢复对话暂存的Ticket
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainBar_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped when no view model has been set yet.
            if (DataContext != null)
            {
                (DataContext as MainViewModel).TryResumeTicket();
            }
        }

        /// <summary>
        /// 窗口关闭时提示退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainBar_Closing(object sender, CancelEventArgs e)
        {
            if (DataContext != null)
            {
                (DataContext as CallClient.WPF.MainViewModel).ExitCommand.Execute(this);
            }
            // Always cancelled, so this window never closes itself; any shutdown is left to the
            // exit command.
            e.Cancel = true;
        }

        /// <summary>
        /// 通过顶部可拖动条来实现窗口的拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolBarThumb_DragDelta(object sender, DragDeltaEventArgs e)
        {
            // Each drag step shifts the window by the reported change. A change of 5 and −3 moves
            // it 5 right and 3 up.
            Left += e.HorizontalChange;
            Top += e.VerticalChange;
        }

        /// <summary>
        /// 鼠标左键按下，拖动窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Control_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // DragMove throws unless the left button is down, hence this check.
            if (e.ChangedButton == MouseButton.Left)
            {
                this.DragMove();
            }
        }

        #region 任务托盘

        /// <summary>
        /// 双击任务托盘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotifyIcon_TrayMouseDoubleClick(object sender, RoutedEventArgs e)
        {
            // Nothing to do if the window is already shown on top.
            if (this.Visibility == Visibility.Visible && this.Topmost)
            {
                return;
            }
            Utils.Info("已将主界面显示到最前面。");
            this.Topmost = true;
            this.Show();
        }
        #endregion
    }
}
