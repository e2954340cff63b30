using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using QueuingSystemSDK;

namespace CallClient.WPF
{
    /// <summary>
    /// Interaction logic for Login.xaml
    /// </summary>
    public partial class Login : Window
    {
        /// <summary>
        /// 登录结果
        /// </summary>
        public bool LoginSuccessful;
        public LoginViewModel Model;
        public WindowSetting SettingWindow;

        public Login()
        {
            this.InitializeComponent();
            Model = new LoginViewModel();
            this.DataContext = Model;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            SettingWindow = new WindowSetting();
            SettingWindow.LoginWindow = this;
            SettingWindow.ShowDialog();
        }

        /// <summary>
        /// Confirm login. Both a branch and a counter must be chosen. Their IDs are saved to the
        /// local config before the queue is created.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            List<string> errors = new List<string>();
            // Both missing selections are gathered first, so one warning lists them together,
            // joined by commas.
            if (Model.Branch == null)
            {
                errors.Add("请选择营业厅！");
            }

            if (Model.Account == null)
            {
                errors.Add("请选择窗口！");
            }

            if (errors.Count > 0)
            {
                Utils.AlertWarning(string.Join(",", errors));
                return;
            }
            LocalConfig config = LocalConfig.Load();
            config.BranchID = Model.Branch.UID;
            config.WindowID = Model.Account.UID;
            config.Save();
            // Set before Close so the code that showed this dialog can read the result once
            // ShowDialog returns.
            LoginSuccessful = true;
            Close();
            // 初始化队列
            Queue queue = Queue.CreateQueue();
            if (queue != null)
            {
                // 加载窗口和系统配置数据
                QueuingSystemSDK.SystemControl.Load(queue);
            }
            else
            {
                Utils.AlertWarning("初始化失败！");
            }
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
