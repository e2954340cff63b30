namespace CallClient
{
    partial class RateForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.LblTitle = new System.Windows.Forms.Label();
            this.LblThanks = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.LblMemo = new System.Windows.Forms.Label();
            this.Logo = new System.Windows.Forms.Label();
            this.LblNotice = new System.Windows.Forms.Label();
            this.captureWatcher = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // LblTitle
            // 
            this.LblTitle.BackColor = System.Drawing.Color.Transparent;
            this.LblTitle.Font = new System.Drawing.Font("微软雅黑", 24F);
            this.LblTitle.Location = new System.Drawing.Point(315, 101);
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Size = new System.Drawing.Size(370, 41);
            this.LblTitle.TabIndex = 0;
            this.LblTitle.Text = "请您对我的服务进行评价";
            this.LblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblThanks
            // 
            this.LblThanks.BackColor = System.Drawing.Color.Transparent;
            this.LblThanks.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblThanks.Location = new System.Drawing.Point(263, 203);
            this.LblThanks.Name = "LblThanks";
            this.LblThanks.Size = new System.Drawing.Size(422, 66);
            this.LblThanks.TabIndex = 5;
            this.LblThanks.Text = "感谢您的评价！";
            this.LblThanks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // LblMemo
            // 
            this.LblMemo.BackColor = System.Drawing.Color.Transparent;
            this.LblMemo.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.LblMemo.ForeColor = System.Drawing.Color.Maroon;
            this.LblMemo.Location = new System.Drawing.Point(305, 142);
            this.LblMemo.Name = "LblMemo";
            this.LblMemo.Size = new System.Drawing.Size(380, 50);
            this.LblMemo.TabIndex = 8;
            this.LblMemo.Text = "请尽快完成评价";
            this.LblMemo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Logo
            // 
            this.Logo.BackColor = System.Drawing.Color.Transparent;
            this.Logo.Font = new System.Drawing.Font("微软雅黑", 24F);
            this.Logo.Location = new System.Drawing.Point(51, 9);
            this.Logo.Name = "Logo";
            this.Logo.Size = new System.Drawing.Size(250, 72);
            this.Logo.TabIndex = 9;
            this.Logo.Text = "[logo]";
            this.Logo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LblNotice
            // 
            this.LblNotice.BackColor = System.Drawing.Color.Transparent;
            this.LblNotice.Font = new System.Drawing.Font("微软雅黑", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblNotice.Location = new System.Drawing.Point(224, 15);
            this.LblNotice.Name = "LblNotice";
            this.LblNotice.Size = new System.Drawing.Size(198, 66);
            this.LblNotice.TabIndex = 10;
            this.LblNotice.Text = "[notice]";
            this.LblNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblNotice.Visible = false;
            // 
            // captureWatcher
            // 
            this.captureWatcher.Interval = 200;
            this.captureWatcher.Tick += new System.EventHandler(this.captureWatcher_Tick);
            // 
            // RateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GrayText;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(807, 547);
            this.Controls.Add(this.LblNotice);
            this.Controls.Add(this.Logo);
            this.Controls.Add(this.LblMemo);
            this.Controls.Add(this.LblThanks);
            this.Controls.Add(this.LblTitle);
            this.ForeColor = System.Drawing.Color.White;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "评价窗口";
            this.Load += new System.EventHandler(this.RateForm_Load);
            this.MouseEnter += new System.EventHandler(this.RateForm_MouseEnter);
            this.Resize += new System.EventHandler(this.RateForm_Resize);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label LblTitle;
        private System.Windows.Forms.Label LblThanks;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label LblMemo;
        private System.Windows.Forms.Label Logo;
        private System.Windows.Forms.Label LblNotice;
        private System.Windows.Forms.Timer captureWatcher;
    }
}
