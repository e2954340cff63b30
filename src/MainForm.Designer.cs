namespace CallClient
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.呼叫语言ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EnglishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnShow = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnHide = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnSync = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnShowRate = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnReboot = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnRnkerStart = new System.Windows.Forms.ToolStripMenuItem();
            this.CheckAndroidUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnExit = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MouseWatcher = new System.Windows.Forms.Timer(this.components);
            this.RankWatcher = new System.Windows.Forms.Timer(this.components);
            this.WaitingTimer = new System.Windows.Forms.Timer(this.components);
            this.WaitingWorker = new System.ComponentModel.BackgroundWorker();
            this.panel = new System.Windows.Forms.Panel();
            this.LblMessage = new System.Windows.Forms.Label();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.BtnMenu = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnCall = new System.Windows.Forms.ToolStripButton();
            this.BtnRepeat = new System.Windows.Forms.ToolStripButton();
            this.BtnNext = new System.Windows.Forms.ToolStripButton();
            this.BtnStart = new System.Windows.Forms.ToolStripButton();
            this.BtnEnd = new System.Windows.Forms.ToolStripButton();
            this.BtnRank = new System.Windows.Forms.ToolStripButton();
            this.BtnPause = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnTaxInfo = new System.Windows.Forms.ToolStripButton();
            this.BtnGuide = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnHistory = new System.Windows.Forms.ToolStripButton();
            this.BtnTransfer = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip.SuspendLayout();
            this.panel.SuspendLayout();
            this.ToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "呼号终端";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(40, 40);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.呼叫语言ToolStripMenuItem,
            this.BtnShow,
            this.BtnHide,
            this.BtnSync,
            this.BtnCapture,
            this.toolStripSeparator5,
            this.BtnShowRate,
            this.BtnReboot,
            this.BtnRnkerStart,
            this.CheckAndroidUpdate,
            this.toolStripSeparator4,
            this.BtnExit});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip.Size = new System.Drawing.Size(161, 236);
            // 
            // 呼叫语言ToolStripMenuItem
            // 
            this.呼叫语言ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChineseToolStripMenuItem,
            this.EnglishToolStripMenuItem});
            this.呼叫语言ToolStripMenuItem.Name = "呼叫语言ToolStripMenuItem";
            this.呼叫语言ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.呼叫语言ToolStripMenuItem.Text = "关联屏幕显示";
            // 
            // ChineseToolStripMenuItem
            // 
            this.ChineseToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ChineseToolStripMenuItem.Name = "ChineseToolStripMenuItem";
            this.ChineseToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.ChineseToolStripMenuItem.Text = "中文";
            this.ChineseToolStripMenuItem.Click += new System.EventHandler(this.ChineseToolStripMenuItem_Click);
            // 
            // EnglishToolStripMenuItem
            // 
            this.EnglishToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.EnglishToolStripMenuItem.Name = "EnglishToolStripMenuItem";
            this.EnglishToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.EnglishToolStripMenuItem.Text = "英文";
            this.EnglishToolStripMenuItem.Click += new System.EventHandler(this.EnglishToolStripMenuItem_Click);
            // 
            // BtnShow
            // 
            this.BtnShow.Name = "BtnShow";
            this.BtnShow.Size = new System.Drawing.Size(160, 22);
            this.BtnShow.Text = "显示主界面";
            this.BtnShow.Click += new System.EventHandler(this.BtnShow_Click);
            // 
            // BtnHide
            // 
            this.BtnHide.Name = "BtnHide";
            this.BtnHide.Size = new System.Drawing.Size(160, 22);
            this.BtnHide.Text = "隐藏主界面";
            this.BtnHide.Click += new System.EventHandler(this.BtnHide_Click);
            // 
            // BtnSync
            // 
            this.BtnSync.Name = "BtnSync";
            this.BtnSync.Size = new System.Drawing.Size(160, 22);
            this.BtnSync.Text = "显示同步桌面";
            this.BtnSync.Visible = false;
            this.BtnSync.Click += new System.EventHandler(this.BtnSync_Click);
            // 
            // BtnCapture
            // 
            this.BtnCapture.Enabled = false;
            this.BtnCapture.Name = "BtnCapture";
            this.BtnCapture.Size = new System.Drawing.Size(160, 22);
            this.BtnCapture.Text = "截屏同步";
            this.BtnCapture.Visible = false;
            this.BtnCapture.Click += new System.EventHandler(this.BtnCapture_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(157, 6);
            // 
            // BtnShowRate
            // 
            this.BtnShowRate.Name = "BtnShowRate";
            this.BtnShowRate.Size = new System.Drawing.Size(160, 22);
            this.BtnShowRate.Text = "显示评价器";
            this.BtnShowRate.Click += new System.EventHandler(this.BtnShowRate_Click);
            // 
            // BtnReboot
            // 
            this.BtnReboot.Name = "BtnReboot";
            this.BtnReboot.Size = new System.Drawing.Size(160, 22);
            this.BtnReboot.Text = "重启评价器";
            this.BtnReboot.Click += new System.EventHandler(this.BtnReboot_Click);
            // 
            // BtnRnkerStart
            // 
            this.BtnRnkerStart.Name = "BtnRnkerStart";
            this.BtnRnkerStart.Size = new System.Drawing.Size(160, 22);
            this.BtnRnkerStart.Text = "重启评价APP";
            this.BtnRnkerStart.Click += new System.EventHandler(this.BtnRnkerStart_Click);
            // 
            // CheckAndroidUpdate
            // 
            this.CheckAndroidUpdate.Name = "CheckAndroidUpdate";
            this.CheckAndroidUpdate.Size = new System.Drawing.Size(160, 22);
            this.CheckAndroidUpdate.Text = "检测评价器版本";
            this.CheckAndroidUpdate.Click += new System.EventHandler(this.CheckAndroidUpdate_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(157, 6);
            // 
            // BtnExit
            // 
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Size = new System.Drawing.Size(160, 22);
            this.BtnExit.Text = "退出程序";
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // BtnOpen
            // 
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.Size = new System.Drawing.Size(160, 22);
            this.BtnOpen.Text = "打开评价客户端";
            this.BtnOpen.Click += new System.EventHandler(this.BtnOpen_Click);
            // 
            // MouseWatcher
            // 
            this.MouseWatcher.Tick += new System.EventHandler(this.MouseWatcher_Tick);
            // 
            // RankWatcher
            // 
            this.RankWatcher.Tick += new System.EventHandler(this.RankWatcher_Tick);
            // 
            // WaitingTimer
            // 
            this.WaitingTimer.Interval = 1000;
            this.WaitingTimer.Tick += new System.EventHandler(this.WaitingTimer_Tick);
            // 
            // WaitingWorker
            // 
            this.WaitingWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.WaitingWorker_DoWork);
            this.WaitingWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.WaitingWorker_RunWorkerCompleted);
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.Transparent;
            this.panel.Controls.Add(this.LblMessage);
            this.panel.Controls.Add(this.ToolStrip);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(0);
            this.panel.Name = "panel";
            this.panel.Padding = new System.Windows.Forms.Padding(5);
            this.panel.Size = new System.Drawing.Size(715, 72);
            this.panel.TabIndex = 4;
            // 
            // LblMessage
            // 
            this.LblMessage.BackColor = System.Drawing.Color.Transparent;
            this.LblMessage.ContextMenuStrip = this.contextMenuStrip;
            this.LblMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LblMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LblMessage.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LblMessage.ForeColor = System.Drawing.Color.White;
            this.LblMessage.Location = new System.Drawing.Point(5, 36);
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Size = new System.Drawing.Size(705, 31);
            this.LblMessage.TabIndex = 4;
            this.LblMessage.Text = "待机中...";
            this.LblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.LblMessage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.LblMessage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            // 
            // ToolStrip
            // 
            this.ToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.ToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolStrip.ContextMenuStrip = this.contextMenuStrip;
            this.ToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStrip.ImageScalingSize = new System.Drawing.Size(18, 18);
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnMenu,
            this.toolStripSeparator1,
            this.BtnCall,
            this.BtnRepeat,
            this.BtnNext,
            this.BtnStart,
            this.BtnEnd,
            this.BtnRank,
            this.BtnPause,
            this.toolStripSeparator2,
            this.BtnTaxInfo,
            this.BtnGuide,
            this.toolStripSeparator3,
            this.BtnHistory,
            this.BtnTransfer});
            this.ToolStrip.Location = new System.Drawing.Point(5, 5);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 0, 8);
            this.ToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ToolStrip.ShowItemToolTips = false;
            this.ToolStrip.Size = new System.Drawing.Size(705, 32);
            this.ToolStrip.Stretch = true;
            this.ToolStrip.TabIndex = 3;
            this.ToolStrip.Text = "ToolStrip";
            this.ToolStrip.Paint += new System.Windows.Forms.PaintEventHandler(this.ToolStrip_Paint);
            this.ToolStrip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.ToolStrip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.ToolStrip.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            // 
            // BtnMenu
            // 
            this.BtnMenu.BackColor = System.Drawing.Color.Transparent;
            this.BtnMenu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BtnMenu.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnMenu.ForeColor = System.Drawing.Color.White;
            this.BtnMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnMenu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnMenu.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnMenu.Name = "BtnMenu";
            this.BtnMenu.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnMenu.Size = new System.Drawing.Size(23, 24);
            this.BtnMenu.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.White;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
            this.toolStripSeparator1.Visible = false;
            // 
            // BtnCall
            // 
            this.BtnCall.BackColor = System.Drawing.Color.Transparent;
            this.BtnCall.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnCall.ForeColor = System.Drawing.Color.White;
            this.BtnCall.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCall.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnCall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnCall.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnCall.Name = "BtnCall";
            this.BtnCall.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnCall.Size = new System.Drawing.Size(65, 24);
            this.BtnCall.Text = "呼叫(&C)";
            this.BtnCall.Click += new System.EventHandler(this.BtnCall_Click);
            this.BtnCall.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnCall.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // BtnRepeat
            // 
            this.BtnRepeat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnRepeat.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnRepeat.ForeColor = System.Drawing.Color.White;
            this.BtnRepeat.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnRepeat.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnRepeat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnRepeat.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnRepeat.Name = "BtnRepeat";
            this.BtnRepeat.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnRepeat.Size = new System.Drawing.Size(65, 24);
            this.BtnRepeat.Text = "重呼(&R)";
            this.BtnRepeat.Click += new System.EventHandler(this.BtnRepeat_Click);
            this.BtnRepeat.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnRepeat.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // BtnNext
            // 
            this.BtnNext.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnNext.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnNext.ForeColor = System.Drawing.Color.White;
            this.BtnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnNext.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNext.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnNext.Size = new System.Drawing.Size(67, 24);
            this.BtnNext.Text = "弃号(&N)";
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            this.BtnNext.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnNext.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // BtnStart
            // 
            this.BtnStart.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnStart.ForeColor = System.Drawing.Color.White;
            this.BtnStart.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnStart.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnStart.Name = "BtnStart";
            this.BtnStart.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnStart.Size = new System.Drawing.Size(64, 24);
            this.BtnStart.Text = "开始(&S)";
            this.BtnStart.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.BtnStart.Click += new System.EventHandler(this.BtnStart_Click);
            this.BtnStart.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnStart.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // BtnEnd
            // 
            this.BtnEnd.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnEnd.ForeColor = System.Drawing.Color.White;
            this.BtnEnd.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEnd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnEnd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnEnd.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnEnd.Name = "BtnEnd";
            this.BtnEnd.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnEnd.Size = new System.Drawing.Size(63, 24);
            this.BtnEnd.Text = "结束(&E)";
            this.BtnEnd.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.BtnEnd.Click += new System.EventHandler(this.BtnEnd_Click);
            this.BtnEnd.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnEnd.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // BtnRank
            // 
            this.BtnRank.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnRank.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnRank.ForeColor = System.Drawing.Color.White;
            this.BtnRank.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnRank.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnRank.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnRank.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnRank.Name = "BtnRank";
            this.BtnRank.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnRank.Size = new System.Drawing.Size(66, 24);
            this.BtnRank.Text = "评价(&A)";
            this.BtnRank.Visible = false;
            this.BtnRank.Click += new System.EventHandler(this.BtnRank_Click);
            this.BtnRank.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnRank.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // BtnPause
            // 
            this.BtnPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnPause.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnPause.ForeColor = System.Drawing.Color.White;
            this.BtnPause.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPause.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnPause.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnPause.Name = "BtnPause";
            this.BtnPause.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnPause.Size = new System.Drawing.Size(73, 24);
            this.BtnPause.Text = "暂停(&P)";
            this.BtnPause.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnPause.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.ForeColor = System.Drawing.Color.White;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
            // 
            // BtnTaxInfo
            // 
            this.BtnTaxInfo.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnTaxInfo.ForeColor = System.Drawing.Color.White;
            this.BtnTaxInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnTaxInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnTaxInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnTaxInfo.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnTaxInfo.Name = "BtnTaxInfo";
            this.BtnTaxInfo.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnTaxInfo.Size = new System.Drawing.Size(60, 24);
            this.BtnTaxInfo.Text = "办税员";
            this.BtnTaxInfo.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.BtnTaxInfo.Visible = false;
            this.BtnTaxInfo.Click += new System.EventHandler(this.BtnTaxInfo_Click);
            this.BtnTaxInfo.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnTaxInfo.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // BtnGuide
            // 
            this.BtnGuide.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnGuide.ForeColor = System.Drawing.Color.White;
            this.BtnGuide.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnGuide.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnGuide.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnGuide.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnGuide.Name = "BtnGuide";
            this.BtnGuide.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnGuide.Size = new System.Drawing.Size(75, 24);
            this.BtnGuide.Text = "办税指南";
            this.BtnGuide.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.BtnGuide.Visible = false;
            this.BtnGuide.Click += new System.EventHandler(this.BtnGuide_Click);
            this.BtnGuide.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnGuide.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.BackColor = System.Drawing.Color.White;
            this.toolStripSeparator3.ForeColor = System.Drawing.Color.White;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 24);
            // 
            // BtnTransfer
            // 
            this.BtnTransfer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnTransfer.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnTransfer.ForeColor = System.Drawing.Color.White;
            this.BtnTransfer.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnTransfer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnTransfer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnTransfer.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnTransfer.Name = "BtnTransfer";
            this.BtnTransfer.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnTransfer.Size = new System.Drawing.Size(97, 24);
            this.BtnTransfer.Text = "业务转移(&T)";
            this.BtnTransfer.Click += new System.EventHandler(this.BtnTransfer_Click);
            this.BtnTransfer.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnTransfer.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // BtnHistory
            // 
            this.BtnHistory.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnHistory.Font = new System.Drawing.Font("Microsoft YaHei UI", 11F);
            this.BtnHistory.ForeColor = System.Drawing.Color.White;
            this.BtnHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnHistory.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.BtnHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnHistory.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnHistory.Name = "BtnHistory";
            this.BtnHistory.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.BtnHistory.Size = new System.Drawing.Size(97, 24);
            this.BtnHistory.Text = "叫号记录(&H)";
            this.BtnHistory.Click += new System.EventHandler(this.BtnHistory_Click);
            this.BtnHistory.MouseEnter += new System.EventHandler(this.Btn_MouseEnter);
            this.BtnHistory.MouseLeave += new System.EventHandler(this.Btn_MouseLeave);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(62)))), ((int)(((byte)(64)))));
            this.ClientSize = new System.Drawing.Size(715, 72);
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "呼号终端";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MouseUp);
            this.contextMenuStrip.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem BtnExit;
        private System.Windows.Forms.ToolStripMenuItem BtnOpen;
        private System.Windows.Forms.ToolStripMenuItem BtnShow;
        private System.Windows.Forms.ToolStripMenuItem BtnShowRate;
        private System.Windows.Forms.Timer MouseWatcher;
        private System.Windows.Forms.Timer RankWatcher;
        public System.Windows.Forms.ToolStripMenuItem BtnSync;
        private System.ComponentModel.BackgroundWorker SyncWorker;
        private System.Windows.Forms.Timer WaitingTimer;
        private System.ComponentModel.BackgroundWorker WaitingWorker;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label LblMessage;
        private System.Windows.Forms.ToolStrip ToolStrip;
        private System.Windows.Forms.ToolStripButton BtnCall;
        private System.Windows.Forms.ToolStripButton BtnRepeat;
        private System.Windows.Forms.ToolStripButton BtnNext;
        private System.Windows.Forms.ToolStripButton BtnStart;
        private System.Windows.Forms.ToolStripButton BtnEnd;
        private System.Windows.Forms.ToolStripButton BtnRank;
        private System.Windows.Forms.ToolStripButton BtnTaxInfo;
        private System.Windows.Forms.ToolStripButton BtnGuide;
        private System.Windows.Forms.ToolStripButton BtnMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton BtnHistory;
        private System.Windows.Forms.ToolStripButton BtnTransfer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem CheckAndroidUpdate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripDropDownButton BtnPause;
        private System.Windows.Forms.ToolStripMenuItem BtnCapture;
        private System.Windows.Forms.ToolStripMenuItem BtnRnkerStart;
        private System.Windows.Forms.ToolStripMenuItem BtnReboot;
        private System.Windows.Forms.ToolStripMenuItem BtnHide;
        private System.Windows.Forms.ToolStripMenuItem 呼叫语言ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ChineseToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem EnglishToolStripMenuItem;
    }
}
