/*
 * A control that shows a screen capture, stretched, as its own background. Start shows it on top
 * of its siblings, Stop hides it, and Fresh swaps in a new capture from ImageUtils.capturescreen.
 */
using System;
using System.Windows.Forms;
using AndroidRankSDK;
namespace CallClient
{
    public partial class CaptureControl : UserControl
    {       
        public CaptureControl()
        {
            InitializeComponent();
            DoubleBuffered = true;
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);            
        }

        private void CaptureControl_Load(object sender, EventArgs e)
        {
            
        }

        public void Start()
        {
            this.Show();
            this.BringToFront();
        }

        public void Stop()
        {
            this.Hide();
        }

        public void Fresh()
        {
            // The old image is disposed only after the new one is assigned, so the control never
            // holds a disposed background.
            var old = this.BackgroundImage;
            this.BackgroundImage = ImageUtils.capturescreen();
            old?.Dispose();
        }
    }
}
