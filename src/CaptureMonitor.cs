/*
 * A borderless, double-buffered form that sizes itself to one whole screen and shows a repeatedly
 * refreshed image as its stretched background. The constructor chooses the screen. Start launches
 * the refresh timer and brings the form to the top, and Stop halts the timer and hides the form.
 * Each tick of the timer swaps in the image returned by ImageUtils.capturescreen.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AndroidRankSDK;

namespace CallClient
{
    public partial class CaptureMonitor : Form
    {
        public CaptureMonitor()
        {
            InitializeComponent();

            //防止刷新闪烁
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true); //双缓冲

            Rectangle rect;

            //处理多屏
            if (Screen.AllScreens.Count() > 1)
            {
                // With two or more screens the form goes to the screen at index 1, at its top-left
                // corner. The start position must be Manual here, or the designer's CenterScreen
                // setting would override Location.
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

            // Bounds covers the full screen area, including any taskbar.
            Width = rect.Width;
            Height = rect.Height;
        }


        private void timer_Tick(object sender, EventArgs e)
        {
            // A new image replaces the background on each tick, and the old one is released; the
            // timer keeps the designer's default interval.
            var old = this.BackgroundImage;
            this.BackgroundImage = ImageUtils.capturescreen();
            old?.Dispose();
        }

        private void SubMonitor_Load(object sender, System.EventArgs e)
        {
            // Stretch scales each new image to the form's client area, whatever its own size.
            this.BackgroundImageLayout = ImageLayout.Stretch;
        }

        /// <summary>
        /// The background stays empty until the timer's first tick, one interval after Start.
        /// </summary>
        public void Start()
        {
            timer.Start();
            this.TopMost = true;
            this.BringToFront();
            this.Show();   
        }

        public void Stop()
        {
            this.timer.Stop();
            this.Hide();
        }
    }
}
