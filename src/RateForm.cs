/*
 * Full-screen customer rating window with two timed phases that share one one-second timer.
 * ShowRate pauses the capture overlay, resets the "BtnRate" buttons, shows the face panel, plays a
 * prompt and counts down RANK_WAIT_SECONDS. If the countdown reaches zero, the ticket is ranked 0.
 * EndRate then tells the parent form, plays a thank-you sound and counts down RANK_AFTER_SECONDS
 * before hiding the thanks label. Layout is written in pixel coordinates of the chosen background
 * artwork and is rescaled to the real form size on every resize. A separate 200 ms timer refreshes
 * the capture overlay while it is shown.
 */
using CallClient;
using QueuingSystemSDK;
using System;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace CallClient
{
    public partial class RateForm : Form
    {
        /// <summary>
        /// This is the score that BtnOK_Click passes to Rank.
        /// </summary>
        public int Value = 4;
        /// <summary>
        /// Pixel size of the background artwork that all layout coordinates refer to. Its width
        /// must be nonzero, or the scaling helpers return zero.
        /// </summary>
        public Rectangle bgRect;

        public employee CurrentEmployee = new employee();
        public UserPanel userPanel = new UserPanel();
        public FaceRank faceRank = new FaceRank();
        public StarRank starRank = new StarRank();
        public CaptureControl captureControl = new CaptureControl();
        /// <summary>
        /// True from ShowRate until EndRate.
        /// </summary>
        public bool IsRating = false;
        public MainForm parent;
        public ticket RateTicket;
        public SoundPlayer speech;
        /// <summary>
        /// PauseCapture and ResumeCapture act only when this is true. Nothing in this class sets
        /// it.
        /// </summary>
        public bool CaptureRunning = false;

        /// <summary>
        /// 评价窗口
        /// </summary>
        public RateForm()
        {
            InitializeComponent();

            //防止刷新闪烁
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
             
            Rectangle rect;

            //处理多屏
            if (Screen.AllScreens.Count() > 1)
            {
                // This uses the same screen choice as the capture monitor: screen 1 when there are
                // several screens, otherwise the primary screen.
                rect = Screen.AllScreens[1].Bounds;
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                WindowState = FormWindowState.Normal;
                Location = new Point(rect.X, rect.Y);
            }
            else
            {
                rect = Screen.PrimaryScreen.Bounds;
            }

            //根据屏幕调整背景图
            if (Convert.ToDouble(rect.Width) / Convert.ToDouble(rect.Height) < 1.5)
            {
                //窄屏4:3
                this.BackgroundImage = ResourceHelper.LoadResources("bg.narrow.jpg");
                // A width-to-height ratio below 1.5 picks the narrow artwork. For example,
                // 1280x1024 gives 1.25 and lands here.
                bgRect = new Rectangle(0, 0, 1024, 768);
            }
            else
            {
                //宽屏16:9
                this.BackgroundImage = ResourceHelper.LoadResources("bg.jpg");
                // For example, 1920x1080 gives 1.78 and uses the 1366x768 reference size.
                bgRect = new Rectangle(0, 0, 1366, 768);
            }

            // This sets the size before Load, so the first Resize already scales from real
            // dimensions.
            this.Width = rect.Width;
            this.Height = rect.Height;

        }

        private void RateForm_Load(object sender, EventArgs e)
        {
            try
            {

                // Load switches to borderless, maximized and topmost so the window covers the
                // customer screen.
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
                this.TopMost = true;

                //播报声音
                speech = new SoundPlayer();

                this.BackgroundImageLayout = ImageLayout.Stretch;

                //载入企业标志和提示文字
                Logo.Text = SystemControl.Get("RANK_TICKET_HEAD", "评价客户端");

                // These panels are created at runtime. faceRank stays hidden until ShowRate.
                Controls.Add(userPanel);
                faceRank.Hide();
                Controls.Add(faceRank);
                Controls.Add(captureControl);

                //读取当前员工
                userPanel.ShowUser(CurrentEmployee);
                captureControl.Visible = false;
                LblThanks.Visible = false;
                LblTitle.Visible = false;
                LblMemo.Visible = false;


                //locate controls
                RateForm_Resize(sender, e);
            }
            catch (Exception er)
            {
                // A failure in setup is only reported. The form still opens with whatever was set
                // before the error.
                MessageBox.Show(er.Message);
            }
        }



        /// <summary>
        /// 显示评价界面
        /// </summary>
        /// <param name="t"></param>
        public void ShowRate(ticket t, employee e)
        {
            // The overlay is paused first so it does not cover the rating controls.
            PauseCapture();
            this.Refresh();
            RateTicket = t;
            this.IsRating = true;

            //初始化评价按钮为空
            var btns = this.Controls.Find("BtnRate", true);
            LblThanks.Visible = false;
            LblTitle.Visible = true;
            LblMemo.Visible = true;
            foreach (Control cs in btns)
            {
                var btn = (Button)cs;
                btn.BackgroundImage = ResourceHelper.LoadResources("star_empty.png");
                btn.Visible = true;
            }

                faceRank.Show();
                this.Refresh();

            // The config value must be numeric, or Convert.ToInt32 throws. With 15, the label
            // shows 15 down to 1, and the 15th tick ranks 0.
            timespan =Convert.ToInt32(SystemControl.Get("RANK_WAIT_SECONDS", "15"));

            if (speech == null)
            {
                speech = new SoundPlayer();
            }
            speech.SoundLocation = @"resource/rate.wav";
            // SoundPlayer.Play returns at once and plays in the background.
            speech.Play();

            // Mode 1 is the rating countdown. The designer sets the timer interval to 1000 ms, so
            // the count is in seconds.
            waitmode = 1;
            timer.Start();
        }

        public void ShowCapture()
        {
            // The watcher starts before the overlay is shown, so Fresh runs every 200 ms while it
            // is visible.
            this.captureWatcher.Start();
            captureControl.BringToFront();
            captureControl.Show();
        }

        public void StopCapture()
        {
            captureControl.Visible = false;
            this.captureWatcher.Stop();
        }

        /// <summary>
        /// 人脸识别暂停
        /// </summary>
        public void PauseCapture()
        {
            if (CaptureRunning)
            {
                StopCapture();
            }
        }

        /// <summary>
        /// 人脸识别继续
        /// </summary>
        public void ResumeCapture()
        {
            if (CaptureRunning)
            {
                ShowCapture();
            }
        }
        
        /// <summary>
        /// 结束并隐藏评价窗口
        /// </summary>
        /// <param name="t"></param>
        public void EndRate(ticket t)
        {
            this.IsRating = false;
            if (this.parent != null)
            {
                // RateTicket, not the parameter, supplies the ID, so it must still be set here. It
                // is cleared just below.
                this.parent.Message(string.Format(" 序号{0}，结束评价。", RateTicket.TKT_ID));
                this.parent.EndRate();
            }
            if (speech == null)
            {
                speech = new SoundPlayer();
            }
            speech.SoundLocation = @"resource/thanks.wav";
        speech.Play();
        RateTicket = null;
            faceRank.Hide();
            LblTitle.Hide();
        LblMemo.Hide();
            LblThanks.Show();
            waitmode = 2;
            // The timer keeps running and now counts the thanks phase. When a timeout calls
            // EndRate inside timer_Tick, the mode-2 branch in that same tick already takes 5 down
            // to 4, so the thanks label hides four ticks later.
            timespan = Convert.ToInt32(QueuingSystemSDK.SystemControl.Get("RANK_AFTER_SECONDS", "5"));
            // The capture overlay comes back only if CaptureRunning is set.
            ResumeCapture();
    }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (this.parent != null)
            {
                // The ticket is ranked only when a parent form is set. The form hides in either
                // case.
                RateTicket.Rank(this.Value, null, null);
                this.parent.Message(string.Format(" 序号{0}，结束评价。", RateTicket.TKT_ID));
                // Rated: the countdown must not rank the ticket again with 0.
                RateTicket = null;
                timer.Stop();
            }
            this.Hide();
        }

        private void logo_Resize(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// 根据背景，获取对应位置坐标
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns>当前位置坐标</returns>
        private Point GetPosByBackground(int x, int y)
        {
            // Scales a reference point in proportion to the form size. With bgRect 1366x768 and a
            // 1920x1080 form, (400,260) becomes (562,366).
            if (bgRect.Width == 0) return new Point(0, 0);

            return new Point(Convert.ToInt32(((float)x / (float)bgRect.Width*this.Width)), Convert.ToInt32((float)y / (float)bgRect.Height * this.Height));
        }
        /// <summary>
        /// 根据背景，获取对应控件大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns>当前大小</returns>
        private Size GetSizeByBackground(int width, int height)
        {
            // Same scaling for sizes. With bgRect 1366x768 and a 1920x1080 form, the logo's
            // (1291,100) becomes (1815,141).
            if (bgRect.Width == 0) return new Size(0, 0);

            return new Size(Convert.ToInt32(((float)width / (float)bgRect.Width * this.Width)), Convert.ToInt32((float)height / (float)bgRect.Height * this.Height));
        }
        /// <summary>
        /// 重置Label字体大小
        /// </summary>
        /// <param name="control"></param>
        private void ResetLabelFont(Label control)
        {
            // Zero-height labels are skipped, since a font cannot be created with size 0.
            if (control.Height == 0) return;

            // The font size in points is a quarter of the label height. A 141-pixel label gets 35.
            control.Font = new Font(control.Font.FontFamily, Convert.ToInt32(control.Height * 0.25));
            control.Refresh();
        }
        /// <summary>
        /// Every control on the right-hand side ends 95 reference pixels from the artwork's right
        /// edge: it starts at x=400, and its width is bgRect.Width minus 495.
        /// </summary>
        private void RateForm_Resize(object sender, EventArgs e)
        {
            Logo.Location = GetPosByBackground(75, 0);
            Logo.Size = GetSizeByBackground(bgRect.Width - 75, 100);
            ResetLabelFont(Logo);
            userPanel.Location = GetPosByBackground(60, 220);
            userPanel.Size = GetSizeByBackground(200, 400);

            LblNotice.Location = GetPosByBackground(400, 220);
            LblNotice.Size = GetSizeByBackground(bgRect.Width - 495, 100);

            LblTitle.Location = GetPosByBackground(400, 160);
            LblTitle.Size = GetSizeByBackground(bgRect.Width - 495, 100);
            ResetLabelFont(LblTitle);

            LblMemo.Location = GetPosByBackground(400, 600);
            LblMemo.Size = GetSizeByBackground(bgRect.Width - 495, 50);
            ResetLabelFont(LblMemo);

            faceRank.Location = GetPosByBackground(400, 260);
                faceRank.Size = GetSizeByBackground(bgRect.Width - 495, 400);

            starRank.Location = GetPosByBackground(400, 260);
                starRank.Size = GetSizeByBackground(bgRect.Width - 495, 400);

            LblThanks.Location = GetPosByBackground(400, 520);
            LblThanks.Size = GetSizeByBackground(bgRect.Width - 495, 100);
            ResetLabelFont(LblThanks);

            // The rating buttons are lined up left to right under LblMemo, each shifted by its own
            // width, in the order Find returns them.
            var btns = Controls.Find("BtnRate", true);
            var i = 0;
            foreach(Control cs in btns)
            {
                var btn = (Button)cs;
                btn.Top = LblMemo.Top + LblMemo.Height;
                btn.Left = btn.Width * i + LblMemo.Left;
                i++;
            }

            // The capture overlay always covers the whole form.
            captureControl.Location = new Point(0, 0);
            captureControl.Size = this.Size;
        }

        /// <summary>
        /// Remaining seconds in the current phase.
        /// </summary>
        int timespan = 15;
        /// <summary>
        /// 1 means the rating countdown and 2 means the thanks countdown.
        /// </summary>
        int waitmode = 1;
        private void timer_Tick(object sender, EventArgs e)
        {
            // The label shows the value before it is decremented, so the last text shown is "1".
            if (waitmode == 1)
            {
                LblMemo.Text = String.Format("请尽快完成评价，感谢您的支持。（剩余{0}秒）", timespan);
                timespan -= 1;
                if (timespan == 0)
                {
                    if (RateTicket != null)
                    {
                        RateTicket.Rank(0, null, null);
                        EndRate(RateTicket);
                    }
                }
            }
            // This is checked after mode 1 in the same tick, so a switch made by EndRate also
            // takes effect on this tick.
            if (waitmode == 2)
            {
                timespan -= 1;
                if (timespan == 0)
                {
                    LblThanks.Visible = false;
                    this.timer.Stop();
                }
            }
        }

        private void logo_DoubleClick(object sender, EventArgs e)
        {
            if (Screen.AllScreens.Count() > 1)
            {
                // Moves the form back to the top-left corner of screen 1.
                Rectangle rect = Screen.AllScreens[1].Bounds;
                StartPosition = FormStartPosition.Manual;
                Location = new Point(rect.X, rect.Y);
            }
        }

        private void RateForm_MouseEnter(object sender, EventArgs e)
        {
        }

        private void captureWatcher_Tick(object sender, EventArgs e)
        {
            // This runs every 200 ms while the watcher is started.
            captureControl.Fresh();
        }
    }
}
