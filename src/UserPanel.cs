using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CallClient
{
    /// <summary>
    /// 用户信息界面
    /// </summary>
    public class UserPanel : System.Windows.Forms.UserControl
    {
        //UserControl 重写处理
        #region UserControl 重写处理

        private System.ComponentModel.IContainer components = null;
        public UserPanel()
        {
            InitializeComponent();

            // Double buffering with all painting done in WM_PAINT stops the transparent labels and
            // the stretched picture from flickering while SizeChanged lays them out again.
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
        }

        #endregion
        #region // 事件处理

        /// <summary>
        /// The panel shows the unknown face until ShowUser is first called.
        /// </summary>
        private void UserPanel_Load(object sender, EventArgs e)
        {
            // 加载默认图片
            pictureBox.Image = QueuingSystemSDK.ResourceHelper.LoadResources("face_unknown.png");
        }

        #endregion
        #region // 方法操作

        /// <summary>
        /// 显示用户信息
        /// </summary>
        public void ShowUser(QueuingSystemSDK.employee e)
        {
            // A null employee leaves the name, ID and picture already shown.
            if (e != null)
            {
                LblUserText.Text = e.NAME;
                LblIDText.Text = e.ID;

                if (!string.IsNullOrEmpty(e.IMAGE))
                {
                    // The cache name carries the UID, so each employee's photo gets a cache file
                    // of its own. The clerk panel test expects two employees to end up with
                    // different images.
                    pictureBox.Image = QueuingSystemSDK.ResourceHelper.LoadRemoteResources(e.IMAGE, "EMPLOYEE_HEAD_" + e.UID + ".png", false);
                }
                else
                {
                    // Without an IMAGE the picture goes back to the unknown face, so the previous
                    // employee's photo is not left in place.
                    pictureBox.Image = QueuingSystemSDK.ResourceHelper.LoadResources("face_unknown.png");
                }
            }
        }

        /// <summary>
        /// 重置Label字体
        /// </summary>
        private void ResetLabelFont(Label control)
        {
            var old = control.Font;
            // The font is 35% of the label height, rounded, and never below 1, because a Font of
            // size 0 throws. A 50-high label gets 17.5, which rounds to 18. A 1-high label gets
            // 0.35, which rounds to 0 and is raised to 1.
            control.Font = new Font(control.Font.FontFamily, Math.Max(1, Convert.ToInt32(control.Height * 0.35)));
            // Each label got its own Font in InitializeComponent, and each call replaces it. So
            // the old font is used by no other control once it is swapped out.
            old.Dispose();
            control.Refresh();
        }

        #endregion
        /// <summary>
        /// 窗体尺寸变化时，重置控件尺寸、位置
        /// </summary>
        private void UserPanel_SizeChanged(object sender, EventArgs e)
        {
            // The photo is 60% of the width, centred with 20% on each side, and 4:3 tall. At 217
            // wide: x 43, width 130, height 174.
            pictureBox.Location = new Point(Convert.ToInt32(this.Width * 0.2), 0);
            pictureBox.Size = new Size(Convert.ToInt32(this.Width * 0.6), Convert.ToInt32(this.Width * 0.6 * 1.3333));

            // This is the room left under the photo. At 217x306 it is 306 - 174 = 132.
            int _height = this.Height - pictureBox.Height;

            // With no room left, the labels keep their last positions and fonts.
            if (_height > 0)
            {
                // The ID row sits one quarter below the photo and the name row two quarters below
                // it. Each row is a quarter high: 132 / 4 = 33. At 100x85 this is (85 - 80) / 4 =
                // 1.
                int _sub_height = _height / 4;

                LblID.Location = new Point(0, pictureBox.Height + _sub_height);
                // The captions take 40% of the width and the values take the other 60%, starting
                // where the caption ends.
                LblID.Size = new Size(Convert.ToInt32(this.Width * 0.4), _sub_height);

                LblIDText.Location = new Point(LblID.Width, pictureBox.Height + _sub_height);
                LblIDText.Size = new Size(Convert.ToInt32(this.Width * 0.6), _sub_height);

                LblUser.Location = new Point(0, pictureBox.Height + _sub_height * 2);
                LblUser.Size = new Size(Convert.ToInt32(this.Width * 0.4), _sub_height);

                LblUserText.Location = new Point(LblUser.Width, pictureBox.Height + _sub_height * 2);
                LblUserText.Size = new Size(Convert.ToInt32(this.Width * 0.6), _sub_height);

                ResetLabelFont(LblID);
                ResetLabelFont(LblIDText);
                ResetLabelFont(LblUser);
                ResetLabelFont(LblUserText);
            }
        }

        //控件初始化
        #region Component Designer generated code

        private System.Windows.Forms.Label LblID;
        private System.Windows.Forms.Label LblUser;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label LblUserText;
        private System.Windows.Forms.Label LblIDText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.LblID = new System.Windows.Forms.Label();
            this.LblUser = new System.Windows.Forms.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.LblUserText = new System.Windows.Forms.Label();
            this.LblIDText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // LblID
            // 
            this.LblID.BackColor = System.Drawing.Color.Transparent;
            this.LblID.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.LblID.ForeColor = System.Drawing.Color.Magenta;
            this.LblID.Location = new System.Drawing.Point(17, 219);
            this.LblID.Name = "LblID";
            this.LblID.Size = new System.Drawing.Size(78, 50);
            this.LblID.TabIndex = 10;
            this.LblID.Text = "工号";
            this.LblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblUser
            // 
            this.LblUser.BackColor = System.Drawing.Color.Transparent;
            this.LblUser.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.LblUser.ForeColor = System.Drawing.Color.Magenta;
            this.LblUser.Location = new System.Drawing.Point(17, 169);
            this.LblUser.Name = "LblUser";
            this.LblUser.Size = new System.Drawing.Size(78, 50);
            this.LblUser.TabIndex = 9;
            this.LblUser.Text = "姓名";
            this.LblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox
            // 
            this.pictureBox.Location = new System.Drawing.Point(55, 21);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(100, 135);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 8;
            this.pictureBox.TabStop = false;
            // 
            // LblUserText
            // 
            this.LblUserText.BackColor = System.Drawing.Color.Transparent;
            this.LblUserText.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.LblUserText.Location = new System.Drawing.Point(92, 169);
            this.LblUserText.Name = "LblUserText";
            this.LblUserText.Size = new System.Drawing.Size(117, 50);
            this.LblUserText.TabIndex = 11;
            this.LblUserText.Text = "王小明";
            this.LblUserText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblIDText
            // 
            this.LblIDText.BackColor = System.Drawing.Color.Transparent;
            this.LblIDText.Font = new System.Drawing.Font("微软雅黑", 20F);
            this.LblIDText.Location = new System.Drawing.Point(92, 219);
            this.LblIDText.Name = "LblIDText";
            this.LblIDText.Size = new System.Drawing.Size(117, 50);
            this.LblIDText.TabIndex = 12;
            this.LblIDText.Text = "40225";
            this.LblIDText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UserPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LblIDText);
            this.Controls.Add(this.LblUserText);
            this.Controls.Add(this.LblID);
            this.Controls.Add(this.LblUser);
            this.Controls.Add(this.pictureBox);
            this.Name = "UserPanel";
            this.Size = new System.Drawing.Size(217, 306);
            this.Load += new System.EventHandler(this.UserPanel_Load);
            this.SizeChanged += new System.EventHandler(this.UserPanel_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
