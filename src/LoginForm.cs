/*
 * Runs a two-step login for the calling client. On load it checks the database connection and then
 * the schema. It then checks the account and password against an employee record, sets that
 * employee's status to 1, and replaces the credential inputs with a list of enabled windows.
 * Choosing a window sets up a MainForm with the employee, window, rank mode and service addresses,
 * may start a rating display, reports the window as in use, and shows MainForm. The employee field
 * links the login, the window choice and the status reset on closing.
 */
using AndroidRankSDK;
using CallClient.WPF;
using QueuingSystemSDK;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using log4net;

namespace CallClient
{
    public partial class LoginForm : Form
    {
        public const string ProductCode = "{E0699B05-DCFF-4481-A143-B74879E60998}";
        private SocketHelper.DG_CallBack uiCallback;
        /// <summary>
        /// Set on each login attempt, then read when a window is chosen and when the form closes.
        /// </summary>
        private employee employee;
        private ILog logger = LogManager.GetLogger(typeof(LoginForm));

        public LoginForm()
        {     
            InitializeComponent();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            Text = Text + " V" + VersionHelper.GetVersion(ProductCode);
            // With no connection string, the database setup dialog opens and the rest of loading,
            // including the schema update, is skipped.
            if (string.IsNullOrEmpty(DbHelperSQL.GetConnectionString("")))
            {
                new DBConfig().ShowDialog();
                return;
            }
            try
            {          
                // Reading the server time tests the connection. On failure the error is logged,
                // the user may reopen database setup, and the application exits either way.
                DbHelperSQL.GetServerTime(true);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                if (WPF.Utils.Confirm("数据库连接失败，是否需要重新设置？", "确认") == System.Windows.MessageBoxResult.Yes)
                {
                    new DBConfig().ShowDialog();
                }
                Application.Exit();
                return;
            }
            try
            {
                // The schema update runs only after the connection check succeeds. Any error here
                // also ends the application.
                DBUpdateManager.CheckUpdate();
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                WPF.Utils.AlertError("数据库更新错误，程序即将退出");
                Application.Exit();
                return;
            }
           
            TxtAccount.Focus();
            TxtAccount.Select(TxtAccount.TextLength, 0);
        }

        private void BtnLogin_Click(object sender, EventArgs e)
        {
            if (TxtAccount.Text == string.Empty)
            {
                LblMessage.Text = "账户名不能为空。";
                return;
            }
            if (TxtPassword.Text == string.Empty)
            {
                LblMessage.Text = "密码不能为空。";
                return;
            }
            employee = new employee(TxtAccount.Text);
            // Only the typed password is trimmed before the comparison. The account text goes to
            // employee exactly as entered.
            if (employee.PASSWORD == TxtPassword.Text.Trim())
            {
                #region 状态设为1
                if (employee != null)
                {
                    employee.STATUS = 1;
                    employee.Update();
                }
                #endregion
                LblAccount.Hide();
                TxtAccount.Hide();
                LblPassword.Hide();
                TxtPassword.Hide();
                BtnLogin.Hide();
                LblMessage.Text = "请选择一个窗口。";
                // Only windows matching ENABLED = 1 are offered. The combo shows each window's
                // NAME and uses its UID as the value.
                var source = new BindingList<window>();
                foreach (var w in window.GetList("ENABLED = 1"))
                {
                    source.Add(w);
                }
                ComboWindows.DisplayMember = "NAME";
                ComboWindows.ValueMember = "UID";
                ComboWindows.DataSource = source;
                ComboWindows.Refresh();
                LblWindow.Show();
                ComboWindows.Show();
                BtnWindow.Show();
            }
            else
            {
                LblMessage.Text = "账户或密码错误，请确认后再试。";
            }
        }

        private void TxtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the password box acts like clicking the login button.
            if (e.KeyChar == '\r')
            {
                BtnLogin.PerformClick();
            }
        }

        private void TxtAccount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                TxtPassword.Focus();
                TxtPassword.Select(TxtPassword.TextLength, 0);
            }
        }

        private void BtnWindow_Click(object sender, EventArgs e)
        {
            window w = (window)ComboWindows.SelectedItem;      
            // Nothing happens if no window is selected.
            if (w == null) return;
            MainForm main = new MainForm();
            main.CurrentWindow = w;
            main.CurrentEmployee = employee;
            // A window's own RANK_MODE of 0 or 1 overrides the system setting, which defaults to
            // "0". For example, system 1 with window 0 gives mode 0, while window 2 keeps the
            // system value.
            var RANK_MODE = SystemControl.Get("RANK_MODE", "0");
            if (w.RANK_MODE == 0 || w.RANK_MODE == 1)
                RANK_MODE = Convert.ToString(w.RANK_MODE);
            main.RankMode = Convert.ToInt32(RANK_MODE);
            main.AudioServiceUrl = window.GetServiceAddress(w.UID, ServiceType.Audio);
            main.LedServiceUrlForSync = window.GetServiceAddress(w.UID, ServiceType.LedSync);
            main.LedServiceUrlForZH = window.GetServiceAddress(w.UID, ServiceType.PHLed);
            main.LedServiceUrlForWin = window.GetServiceAddress(w.UID, ServiceType.WinLed);
            main.MQServiceUrl = window.GetServiceAddress(w.UID, ServiceType.MQ);
            // If the window has no MQ address, the WinLed address is used for messaging.
            if (string.IsNullOrEmpty(main.MQServiceUrl))
            {
                main.MQServiceUrl = main.LedServiceUrlForWin;
            }
            // In mode 0, the RateWindow is given the size of the second screen and shown only if
            // more than one screen exists. It is passed to MainForm in both cases.
            if (RANK_MODE == "0")
            {
                main.BtnSync.Visible = true;
                var rateForm = new RateWindow(new MainViewModel());
                rateForm.SetEmployee(employee);
                if (Screen.AllScreens.Count() > 1)
                {
                    rateForm.Width = Screen.AllScreens[1].Bounds.Width;
                    rateForm.Height = Screen.AllScreens[1].Bounds.Height;
                    rateForm.Show();
                }
                main.RateWin = rateForm;
            }
            string title = SystemControl.Get("RANK_TICKET_HEAD", "多媒体窗口服务评价");
            int RANK_WAIT_SECONDS = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15"));
            if (RANK_MODE == "1")
            {
                main.BtnSync.Visible = true;
                try
                {
                    // In mode 1, the evaluator starts on a worker task and the caller blocks until
                    // it ends. A failure comes back through Wait and only shows a warning, so
                    // login goes on.
                    Task.Factory.StartNew(delegate () {
                        AndroidRankSDK.EvaluateClient.initialize(title, employee, RANK_WAIT_SECONDS, true, null);
                        AndroidRankSDK.EvaluateClient.ShowString(main.CurrentWindow.LED_TEXT, "欢迎光临", Brushes.Red, null);
                    }).Wait();
                }
                catch (Exception ex)
                {
                    logger.Error(ex);
                    WPF.Utils.Warn("未检测到安卓评价器。\n请检查设备电源是否开启以及线路是否连接正确。");
                }
            }

            if (main.CurrentWindow != null && main.CurrentEmployee != null)
            {
                SystemControl.Log(1, $"用户登录成功;用户名:{main.CurrentEmployee.USERNAME},窗口:{main.CurrentWindow.NAME}");
                SystemControl.ReportWindowStatus(main.CurrentWindow.UID, main.CurrentEmployee.UID, WindowStatus.Using);
            }

            // Any error while showing text on the window LED is swallowed, so MainForm still
            // opens.
            try
            {
                LedMessage message = new LedMessage(main.CurrentWindow.SID, null, main.CurrentWindow.LED_TEXT);
                message.EmployeeInfo = main.CurrentEmployee;
                main.showOnWinLED(message);
            }
            catch (Exception)
            {

            }

            main.StartPosition = FormStartPosition.CenterScreen;
            main.Show();
            // The form is hidden rather than closed, so its closing handlers do not run yet.
            this.Hide();
        }

        private void LoginForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form exits the whole application, including a MainForm opened from it.
            Application.Exit();
        }

        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region 状态设为0
            // Runs only if an account was looked up on this form.
            if (employee != null)
            {
                employee.STATUS = 0;
                employee.Update();
            }
            #endregion
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The WPF login dialog is shown modally while this form stays hidden.
            var login = new WPF.Login();
            this.Hide();
            login.ShowDialog();
        }
    }
}
