/*
 * Drives a rating screen for one ticket at a time: StartRank shows the rating panel, fills the
 * contact fields from the ticket, plays a prompt and starts a one-second countdown. EndRank runs
 * on submit or when the countdown passes zero; it records model.Rank on the ticket through
 * MainViewModel and resets the controls. RateWindowModel is the DataContext and keeps a reference
 * back to the window, so its PickCommand sets the buttons, opens the dissatisfaction panels and
 * extends the countdown directly. While no rating is shown and CaptureRunning is set, a 300 ms
 * timer mirrors a screen capture into the window. The countdown length is read from configuration
 * when the window loads.
 */
using AndroidRankSDK;
using CallClient;
using CallClient.WPF;
using log4net;
using QueuingSystemSDK;
using Scode.Capture;
using System;
using System.Collections.Generic;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace CallClient.WPF
{
    /// <summary>
    /// RateWindow.xaml 的交互逻辑
    /// </summary>
    public partial class RateWindow : Window
    {
        /// <summary>
        /// Created on first use by PlaySound and then reused for every later sound.
        /// </summary>
        SoundPlayer speech;
        public employee employee = null;

        /// <summary>
        /// Window that shows the serving employee and collects one rating per ticket; while no
        /// rating is in progress it either waits or mirrors the captured screen, depending on
        /// CaptureRunning.
        /// </summary>
        public RateWindow(MainViewModel mainViewModel)
        {
            InitializeComponent();

            ShowInTaskbar = false;
            this.Loaded += RateWindow_Loaded;
            this.Deactivated += RateWindow_Deactivated;
            // Both timers are DispatcherTimers, so their Tick handlers run on the UI thread and
            // can touch controls directly; neither timer starts here.
            captureWatcher = new DispatcherTimer();
            captureWatcher.Interval = TimeSpan.FromMilliseconds(300);
            captureWatcher.Tick += CaptureWatcher_Tick;
            timeWatcher = new DispatcherTimer();
            timeWatcher.Interval = TimeSpan.FromMilliseconds(1000);
            timeWatcher.Tick += TimeWatcher_Tick;

            // The model gets this window so its commands can call back into the view.
            model = new RateWindowModel(this);
            DataContext = model;
            MainViewModel = mainViewModel;
        }

        private void RateWindow_Deactivated(object sender, EventArgs e)
        {

        }

        public DispatcherTimer captureWatcher;
        public DispatcherTimer timeWatcher;
        public ticket RateTicket;
        public int waitSeconds;
        public bool CaptureRunning { get; set; }
        /// <summary>
        /// Stays 0 until RateWindow_Loaded reads it, so a rating started before loading ends on the
        /// first tick.
        /// </summary>
        public int RANK_WAIT_SECONDS { get; private set; }
        public RateWindowModel model;

        MainViewModel MainViewModel;

        private void TimeWatcher_Tick(object sender, EventArgs e)
        {
            // Counts down once per second and ends the rating only after zero has been shown. For
            // example, with 15 seconds the button shows 14 down to 0, and the sixteenth tick
            // reaches -1 and submits.
            waitSeconds = waitSeconds - 1;
            if (waitSeconds < 0)
            {
                // Submits whatever rank is currently picked, which is 0 if nothing was chosen;
                // EndRank stops this timer through StopRank.
                EndRank(model.Rank);
            }
            else
            {
                BtnSubmit.Content = string.Format("提交({0})", waitSeconds);
            }
        }

        private void CaptureWatcher_Tick(object sender, EventArgs e)
        {
            // Queued as a separate dispatcher operation; the captured image is disposed as soon as
            // it has been converted into the bitmap source.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                using (var shot = AndroidRankSDK.ImageUtils.capturescreen())
                {
                    CaptureControl.Source = ResourceHelper.LoadBitmapSource(shot);
                }
            }));
        }

        public void SetEmployee(employee employee)
        {
            // A null employee leaves the current ID, name and photo unchanged; the employee field
            // is not updated here.
            if (employee != null)
            {
                UID.Text = employee.ID;
                USERNAME.Text = employee.NAME;
                // An embedded base64 photo takes precedence over loading the IMAGE value remotely.
                if (!string.IsNullOrEmpty(employee.IMAGE_BASE64))
                {
                    HEAD.Source = ResourceHelper.LoadBitmapSourceByBase64(employee.IMAGE_BASE64);
                }
                else
                {
                    HEAD.Source = ResourceHelper.LoadRemoteImage(employee.IMAGE);
                }
            }
        }


        public void StartRank(ticket t, employee e)
        {
            // Capture mirroring is switched off for the rating and switched back on by StopRank.
            this.PauseCapture();
            this.RateTicket = t;

            RankPanel.Visibility = Visibility.Visible;
            WaitingPanel.Visibility = Visibility.Collapsed;
            // Clears the previous ticket's contact details before filling them from this ticket.
            LXR_NAME.Text = "";
            LXR_PHONE.Text = "";
            if (!string.IsNullOrEmpty(t.VERIFY_NAME))
            {
                if (t.VERIFY_NAME.Length > 0)
                {
                    LXR_NAME.Text = t.VERIFY_NAME;
                }

            }
            if (!string.IsNullOrEmpty(t.getVerifyPhone()))
            {
                LXR_PHONE.Text = t.getVerifyPhone();
            }
            this.PlaySound("rate");
            // Each new rating restarts the countdown from the configured length.
            waitSeconds = RANK_WAIT_SECONDS;
            timeWatcher.Start();
        }

        /// <summary>
        /// 显示桌面采集窗体
        /// </summary>
        public void ShowCapture()
        {
            captureWatcher.Start();
            CapturePanel.Visibility = Visibility.Visible;
            InfoPanel.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 显示评价窗体
        /// </summary>
        public void StopCapture()
        {
            CapturePanel.Visibility = Visibility.Collapsed;
            InfoPanel.Visibility = Visibility.Visible;
            captureWatcher.Stop();
        }
        /// <summary>
        /// Pause and Resume change visibility only when CaptureRunning is set; they leave the flag
        /// itself unchanged.
        /// </summary>
        public void PauseCapture()
        {
            if (CaptureRunning == true)
            {
                this.StopCapture();
            }
        }
        public void ResumeCapture()
        {
            if (CaptureRunning == true)
            {
                this.ShowCapture();
            }
        }
        public void StopRank()
        {
            RankPanel.Visibility = Visibility.Collapsed;
            WaitingPanel.Visibility = Visibility.Visible;
            timeWatcher.Stop();
            this.ResumeCapture();
        }
        private void RateWindow_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                this.WindowState = WindowState.Maximized;
                //判断是否有双屏
                WPFHelper.MaximizeToSecondaryMonitor(this);

                // Both values are read through SystemControl, with the second argument used as the
                // default; if the wait-seconds value cannot be converted, the exception is shown
                // in a message box and RANK_WAIT_SECONDS keeps its old value.
                TitleBlock.Text = SystemControl.Get("RANK_TICKET_HEAD", "评价客户端");
                RANK_WAIT_SECONDS = Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        internal void SetButtonState(int rank)
        {
            // Acts as a single selection across the five rank buttons: everything is cleared and
            // only the button matching rank is checked. Any other value, such as the -1 passed by
            // EndRank, leaves all five unchecked.
            Btn11.IsChecked = false;
            Btn12.IsChecked = false;
            Btn13.IsChecked = false;
            Btn20.IsChecked = false;
            Btn30.IsChecked = false;

            if (rank == 11)
            {
                Btn11.IsChecked = true;
            }

            if (rank == 12)
            {
                Btn12.IsChecked = true;
            }

            if (rank == 13)
            {
                Btn13.IsChecked = true;
            }

            if (rank == 20)
            {
                Btn20.IsChecked = true;
            }
            if (rank == 30)
            {
                Btn30.IsChecked = true;
            }

            // Always hides both dissatisfaction panels and the contact area, so callers that need
            // a panel must open it after this call.
            BumanyiPanel.Visibility = Visibility.Collapsed;
            FeichangBumanyiPanel.Visibility = Visibility.Collapsed;
            LXR.Visibility = Visibility.Collapsed;
        }

        public void ShowBumanyiPanel()
        {
            BumanyiPanel.Visibility = Visibility.Visible;
            FeichangBumanyiPanel.Visibility = Visibility.Collapsed;
            LXR.Visibility = Visibility.Visible;
        }
        public void ShowFeichangBumanyiPanel()
        {
            BumanyiPanel.Visibility = Visibility.Collapsed;
            FeichangBumanyiPanel.Visibility = Visibility.Visible;
            LXR.Visibility = Visibility.Visible;
        }


        public void PlaySound(string file)
        {
            if (speech == null)
            {
                speech = new SoundPlayer();
            }
            // The path is relative, so the wav files are looked up under the process's current
            // directory.
            speech.SoundLocation = "resource/" + file + ".wav";
            speech.Play();

        }

        /// <summary>
        /// 提交评价
        /// </summary>
        /// <param name="rank"></param>
        internal void EndRank(int rank)
        {
            this.PlaySound("thanks");

            if (MainViewModel != null)
            {
                // RateTicket must already have been set by StartRank when MainViewModel is
                // present.
                MainViewModel.ShowMessage = string.Format(" 序号{0}，结束评价。", RateTicket.TKT_ID);
                // Records model.Rank together with the contact name and phone as currently typed.
                RateTicket.Rank(model.Rank, LXR_NAME.Text, LXR_PHONE.Text);
                MainViewModel.EndRateCommand.Execute(null);
            }
            BtnSubmit.Content = "提交";
            StopRank();
            SetButtonState(-1);
            // Resets the model so the next ticket starts without a pick.
            this.model.Rank = 0;
            // Unchecks the reason choices in both panels so they do not carry over to the next
            // rating.
            List<RadioButton> radiobuttons = WPFHelper.GetChilds<RadioButton>(FeichangBumanyiPanel);
            if (radiobuttons != null)
            {
                foreach (RadioButton rb in radiobuttons)
                {
                    rb.IsChecked = false;
                }
            }
            radiobuttons = WPFHelper.GetChilds<RadioButton>(BumanyiPanel);
            if (radiobuttons != null)
            {
                foreach (RadioButton rb in radiobuttons)
                {
                    rb.IsChecked = false;
                }
            }
        }
    }

    public class RateWindowModel : ViewModelBase
    {
        RateWindow rateWindow;

        public employee Employee
        {
            get { return GetValue(() => Employee); }
            set { SetValue(() => Employee, value); }
        }
        public int Rank
        {
            get { return GetValue(() => Rank); }
            set { SetValue(() => Rank, value); }
        }
        public RateWindowModel(RateWindow rateWindow)
        {
            this.rateWindow = rateWindow;
        }

        public ticket CurrentTicket
        {
            get { return GetValue(() => CurrentTicket); }
            set { SetValue(() => CurrentTicket, value); }
        }

        public ICommand PickCommand
        {
            get
            {
                // A new command object is built on every property read.
                return new RelayCommand((sender) =>
                {
                    // The command parameter is converted to an int; a null parameter becomes 0,
                    // which clears all buttons and sets Rank to 0.
                    int rank = Convert.ToInt32(sender);
                    if (rank < 100)
                    {
                        rateWindow.SetButtonState(rank);
                        // Picking 20 or 30 only opens the reason panel and does not set Rank. A
                        // value above 100, presumably from the reason choices, then sets it.
                        if (rank == 20)
                        {
                            rateWindow.ShowBumanyiPanel();
                        }
                        if (rank == 30)
                        {
                            rateWindow.ShowFeichangBumanyiPanel();
                        }
                        if (rank != 20 && rank != 30)
                        {
                            Rank = rank;
                        }
                    }
                    if (rank > 100)
                    {
                        Rank = rank;
                    }
                    // Every pick extends the countdown to at least 10 seconds. For example, 3
                    // seconds left becomes 10, while 12 stays 12.
                    if (rateWindow.waitSeconds < 10)
                    {
                        rateWindow.waitSeconds = 10;
                    }
                });
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                return new RelayCommand((sender) =>
                {
                    // Submits Rank through the same path as the countdown timeout.
                    rateWindow.EndRank(Rank);
                });
            }
        }
    }
}
