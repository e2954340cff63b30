namespace CallClient
{
    partial class TicketInfoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TicketInfoForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.BtnClose = new System.Windows.Forms.Button();
            this.panel = new System.Windows.Forms.Panel();
            this.BtnTjYcxgz = new System.Windows.Forms.Button();
            this.TxtYcxgz = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PicCaiji = new System.Windows.Forms.PictureBox();
            this.LblNote = new System.Windows.Forms.Label();
            this.LblNoteTitle = new System.Windows.Forms.Label();
            this.BtnCaiji = new System.Windows.Forms.Button();
            this.lblRank = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblRankTitle = new System.Windows.Forms.Label();
            this.lblPhoneTitle = new System.Windows.Forms.Label();
            this.lblNameTitle = new System.Windows.Forms.Label();
            this.PicIdCard = new System.Windows.Forms.PictureBox();
            this.PicFace = new System.Windows.Forms.PictureBox();
            this.LblNsrView = new System.Windows.Forms.Label();
            this.NsrView = new System.Windows.Forms.DataGridView();
            this.yjbz = new System.Windows.Forms.DataGridViewImageColumn();
            this.nsrsbh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nsrmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.copy = new System.Windows.Forms.DataGridViewButtonColumn();
            this.SendMessage = new System.Windows.Forms.DataGridViewButtonColumn();
            this.BtnTaxReg = new System.Windows.Forms.Button();
            this.ToolStrip = new System.Windows.Forms.ToolStrip();
            this.BtnNotice = new System.Windows.Forms.ToolStripButton();
            this.BtnBSJL = new System.Windows.Forms.ToolStripButton();
            this.BtnYHSCX = new System.Windows.Forms.ToolStripButton();
            this.NoticeView = new System.Windows.Forms.DataGridView();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewImageColumn();
            this.banli = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoticeNsrsbh = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoticeNsrmc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoticeTsyjnr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PicLoading = new System.Windows.Forms.PictureBox();
            this.loadWorker = new System.ComponentModel.BackgroundWorker();
            this.panel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCaiji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicIdCard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NsrView)).BeginInit();
            this.ToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoticeView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.BackColor = System.Drawing.Color.Transparent;
            this.BtnClose.FlatAppearance.BorderSize = 0;
            this.BtnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.BtnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnClose.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnClose.ForeColor = System.Drawing.Color.Maroon;
            this.BtnClose.Location = new System.Drawing.Point(839, 1);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(40, 40);
            this.BtnClose.TabIndex = 18;
            this.BtnClose.Text = "X";
            this.BtnClose.UseVisualStyleBackColor = false;
            this.BtnClose.Visible = false;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.BtnTjYcxgz);
            this.panel.Controls.Add(this.TxtYcxgz);
            this.panel.Controls.Add(this.panel1);
            this.panel.Controls.Add(this.LblNsrView);
            this.panel.Controls.Add(this.NsrView);
            this.panel.Controls.Add(this.BtnTaxReg);
            this.panel.Controls.Add(this.ToolStrip);
            this.panel.Controls.Add(this.NoticeView);
            this.panel.Controls.Add(this.PicLoading);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Padding = new System.Windows.Forms.Padding(10);
            this.panel.Size = new System.Drawing.Size(957, 618);
            this.panel.TabIndex = 19;
            this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // BtnTjYcxgz
            // 
            this.BtnTjYcxgz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(225)))));
            this.BtnTjYcxgz.FlatAppearance.BorderSize = 0;
            this.BtnTjYcxgz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTjYcxgz.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnTjYcxgz.ForeColor = System.Drawing.Color.White;
            this.BtnTjYcxgz.Location = new System.Drawing.Point(638, 265);
            this.BtnTjYcxgz.Margin = new System.Windows.Forms.Padding(0);
            this.BtnTjYcxgz.Name = "BtnTjYcxgz";
            this.BtnTjYcxgz.Size = new System.Drawing.Size(107, 31);
            this.BtnTjYcxgz.TabIndex = 40;
            this.BtnTjYcxgz.Text = "一次性告知回复";
            this.BtnTjYcxgz.UseVisualStyleBackColor = false;
            this.BtnTjYcxgz.Click += new System.EventHandler(this.BtnTjYcxgz_Click);
            // 
            // TxtYcxgz
            // 
            this.TxtYcxgz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtYcxgz.Location = new System.Drawing.Point(441, 5);
            this.TxtYcxgz.Multiline = true;
            this.TxtYcxgz.Name = "TxtYcxgz";
            this.TxtYcxgz.Size = new System.Drawing.Size(492, 253);
            this.TxtYcxgz.TabIndex = 39;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.PicCaiji);
            this.panel1.Controls.Add(this.LblNote);
            this.panel1.Controls.Add(this.LblNoteTitle);
            this.panel1.Controls.Add(this.BtnCaiji);
            this.panel1.Controls.Add(this.lblRank);
            this.panel1.Controls.Add(this.lblPhone);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.lblRankTitle);
            this.panel1.Controls.Add(this.lblPhoneTitle);
            this.panel1.Controls.Add(this.lblNameTitle);
            this.panel1.Controls.Add(this.PicIdCard);
            this.panel1.Controls.Add(this.PicFace);
            this.panel1.Location = new System.Drawing.Point(10, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(411, 290);
            this.panel1.TabIndex = 38;
            // 
            // PicCaiji
            // 
            this.PicCaiji.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PicCaiji.Location = new System.Drawing.Point(210, 148);
            this.PicCaiji.Name = "PicCaiji";
            this.PicCaiji.Size = new System.Drawing.Size(135, 32);
            this.PicCaiji.TabIndex = 48;
            this.PicCaiji.TabStop = false;
            // 
            // LblNote
            // 
            this.LblNote.AutoSize = true;
            this.LblNote.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblNote.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblNote.Location = new System.Drawing.Point(85, 246);
            this.LblNote.Name = "LblNote";
            this.LblNote.Size = new System.Drawing.Size(12, 17);
            this.LblNote.TabIndex = 47;
            this.LblNote.Text = " ";
            // 
            // LblNoteTitle
            // 
            this.LblNoteTitle.AutoSize = true;
            this.LblNoteTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblNoteTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblNoteTitle.Location = new System.Drawing.Point(10, 246);
            this.LblNoteTitle.Name = "LblNoteTitle";
            this.LblNoteTitle.Size = new System.Drawing.Size(56, 17);
            this.LblNoteTitle.TabIndex = 46;
            this.LblNoteTitle.Text = "备      注";
            // 
            // BtnCaiji
            // 
            this.BtnCaiji.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(225)))));
            this.BtnCaiji.FlatAppearance.BorderSize = 0;
            this.BtnCaiji.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCaiji.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnCaiji.ForeColor = System.Drawing.Color.White;
            this.BtnCaiji.Location = new System.Drawing.Point(225, 184);
            this.BtnCaiji.Margin = new System.Windows.Forms.Padding(0);
            this.BtnCaiji.Name = "BtnCaiji";
            this.BtnCaiji.Size = new System.Drawing.Size(107, 31);
            this.BtnCaiji.TabIndex = 45;
            this.BtnCaiji.Text = "实名制采集";
            this.BtnCaiji.UseVisualStyleBackColor = false;
            this.BtnCaiji.Click += new System.EventHandler(this.BtnCaiji_Click);
            // 
            // lblRank
            // 
            this.lblRank.AutoSize = true;
            this.lblRank.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRank.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblRank.Location = new System.Drawing.Point(85, 216);
            this.lblRank.Name = "lblRank";
            this.lblRank.Size = new System.Drawing.Size(12, 17);
            this.lblRank.TabIndex = 44;
            this.lblRank.Text = " ";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPhone.Location = new System.Drawing.Point(85, 186);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(12, 17);
            this.lblPhone.TabIndex = 43;
            this.lblPhone.Text = " ";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblName.Location = new System.Drawing.Point(85, 156);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(12, 17);
            this.lblName.TabIndex = 42;
            this.lblName.Text = " ";
            // 
            // lblRankTitle
            // 
            this.lblRankTitle.AutoSize = true;
            this.lblRankTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRankTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblRankTitle.Location = new System.Drawing.Point(10, 216);
            this.lblRankTitle.Name = "lblRankTitle";
            this.lblRankTitle.Size = new System.Drawing.Size(56, 17);
            this.lblRankTitle.TabIndex = 41;
            this.lblRankTitle.Text = "综合评价";
            // 
            // lblPhoneTitle
            // 
            this.lblPhoneTitle.AutoSize = true;
            this.lblPhoneTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPhoneTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPhoneTitle.Location = new System.Drawing.Point(10, 186);
            this.lblPhoneTitle.Name = "lblPhoneTitle";
            this.lblPhoneTitle.Size = new System.Drawing.Size(56, 17);
            this.lblPhoneTitle.TabIndex = 40;
            this.lblPhoneTitle.Text = "手机号码";
            // 
            // lblNameTitle
            // 
            this.lblNameTitle.AutoSize = true;
            this.lblNameTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNameTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblNameTitle.Location = new System.Drawing.Point(10, 156);
            this.lblNameTitle.Name = "lblNameTitle";
            this.lblNameTitle.Size = new System.Drawing.Size(56, 17);
            this.lblNameTitle.TabIndex = 39;
            this.lblNameTitle.Text = "姓      名";
            // 
            // PicIdCard
            // 
            this.PicIdCard.Location = new System.Drawing.Point(157, 10);
            this.PicIdCard.Name = "PicIdCard";
            this.PicIdCard.Size = new System.Drawing.Size(240, 130);
            this.PicIdCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicIdCard.TabIndex = 38;
            this.PicIdCard.TabStop = false;
            // 
            // PicFace
            // 
            this.PicFace.Location = new System.Drawing.Point(12, 10);
            this.PicFace.Name = "PicFace";
            this.PicFace.Size = new System.Drawing.Size(130, 130);
            this.PicFace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicFace.TabIndex = 37;
            this.PicFace.TabStop = false;
            // 
            // LblNsrView
            // 
            this.LblNsrView.AutoSize = true;
            this.LblNsrView.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblNsrView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.LblNsrView.Location = new System.Drawing.Point(623, 98);
            this.LblNsrView.Name = "LblNsrView";
            this.LblNsrView.Size = new System.Drawing.Size(122, 22);
            this.LblNsrView.TabIndex = 37;
            this.LblNsrView.Text = "无关联企业信息";
            // 
            // NsrView
            // 
            this.NsrView.AllowUserToAddRows = false;
            this.NsrView.AllowUserToDeleteRows = false;
            this.NsrView.AllowUserToResizeColumns = false;
            this.NsrView.AllowUserToResizeRows = false;
            this.NsrView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.NsrView.BackgroundColor = System.Drawing.Color.White;
            this.NsrView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NsrView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.NsrView.ColumnHeadersHeight = 40;
            this.NsrView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.NsrView.ColumnHeadersVisible = false;
            this.NsrView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.yjbz,
            this.nsrsbh,
            this.nsrmc,
            this.copy,
            this.SendMessage});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.NsrView.DefaultCellStyle = dataGridViewCellStyle1;
            this.NsrView.GridColor = System.Drawing.Color.White;
            this.NsrView.Location = new System.Drawing.Point(427, 5);
            this.NsrView.MultiSelect = false;
            this.NsrView.Name = "NsrView";
            this.NsrView.ReadOnly = true;
            this.NsrView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.NsrView.RowHeadersVisible = false;
            this.NsrView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.NsrView.RowTemplate.Height = 30;
            this.NsrView.RowTemplate.ReadOnly = true;
            this.NsrView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.NsrView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NsrView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.NsrView.Size = new System.Drawing.Size(520, 253);
            this.NsrView.TabIndex = 31;
            this.NsrView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.NsrView_CellContentClick);
            this.NsrView.SelectionChanged += new System.EventHandler(this.NsrView_SelectionChanged);
            this.NsrView.Paint += new System.Windows.Forms.PaintEventHandler(this.NsrView_Paint);
            // 
            // yjbz
            // 
            this.yjbz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.yjbz.FillWeight = 1F;
            this.yjbz.HeaderText = "预警标识";
            this.yjbz.Name = "yjbz";
            this.yjbz.ReadOnly = true;
            this.yjbz.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.yjbz.Width = 20;
            // 
            // nsrsbh
            // 
            this.nsrsbh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.nsrsbh.DataPropertyName = "nsrsbh";
            this.nsrsbh.FillWeight = 1F;
            this.nsrsbh.HeaderText = "纳税人识别号";
            this.nsrsbh.Name = "nsrsbh";
            this.nsrsbh.ReadOnly = true;
            this.nsrsbh.Width = 150;
            // 
            // nsrmc
            // 
            this.nsrmc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.nsrmc.DataPropertyName = "nsrmc";
            this.nsrmc.FillWeight = 1F;
            this.nsrmc.HeaderText = "纳税人名称";
            this.nsrmc.Name = "nsrmc";
            this.nsrmc.ReadOnly = true;
            this.nsrmc.Width = 200;
            // 
            // copy
            // 
            this.copy.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.copy.FillWeight = 1F;
            this.copy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.copy.HeaderText = "复制税号";
            this.copy.Name = "copy";
            this.copy.ReadOnly = true;
            this.copy.Text = "复制税号";
            this.copy.UseColumnTextForButtonValue = true;
            // 
            // SendMessage
            // 
            this.SendMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SendMessage.FillWeight = 1F;
            this.SendMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SendMessage.HeaderText = "推送消息";
            this.SendMessage.Name = "SendMessage";
            this.SendMessage.ReadOnly = true;
            this.SendMessage.Text = "推送消息";
            this.SendMessage.UseColumnTextForButtonValue = true;
            // 
            // BtnTaxReg
            // 
            this.BtnTaxReg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(225)))));
            this.BtnTaxReg.FlatAppearance.BorderSize = 0;
            this.BtnTaxReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnTaxReg.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnTaxReg.ForeColor = System.Drawing.Color.White;
            this.BtnTaxReg.Location = new System.Drawing.Point(635, 265);
            this.BtnTaxReg.Margin = new System.Windows.Forms.Padding(0);
            this.BtnTaxReg.Name = "BtnTaxReg";
            this.BtnTaxReg.Size = new System.Drawing.Size(107, 31);
            this.BtnTaxReg.TabIndex = 30;
            this.BtnTaxReg.Text = "关联企业登记";
            this.BtnTaxReg.UseVisualStyleBackColor = false;
            this.BtnTaxReg.Click += new System.EventHandler(this.BtnTaxReg_Click);
            // 
            // ToolStrip
            // 
            this.ToolStrip.AutoSize = false;
            this.ToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.ToolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ToolStrip.CanOverflow = false;
            this.ToolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ToolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.ToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BtnNotice,
            this.BtnBSJL,
            this.BtnYHSCX});
            this.ToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ToolStrip.Location = new System.Drawing.Point(10, 309);
            this.ToolStrip.Name = "ToolStrip";
            this.ToolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.ToolStrip.ShowItemToolTips = false;
            this.ToolStrip.Size = new System.Drawing.Size(937, 44);
            this.ToolStrip.TabIndex = 18;
            this.ToolStrip.Text = "ToolStrip";
            // 
            // BtnNotice
            // 
            this.BtnNotice.BackColor = System.Drawing.Color.LightGray;
            this.BtnNotice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnNotice.Image = ((System.Drawing.Image)(resources.GetObject("BtnNotice.Image")));
            this.BtnNotice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnNotice.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.BtnNotice.Name = "BtnNotice";
            this.BtnNotice.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.BtnNotice.Size = new System.Drawing.Size(80, 31);
            this.BtnNotice.Text = "关联企业";
            this.BtnNotice.Click += new System.EventHandler(this.BtnNotice_Click);
            // 
            // BtnBSJL
            // 
            this.BtnBSJL.BackColor = System.Drawing.Color.LightGray;
            this.BtnBSJL.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnBSJL.Enabled = false;
            this.BtnBSJL.Image = ((System.Drawing.Image)(resources.GetObject("BtnBSJL.Image")));
            this.BtnBSJL.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnBSJL.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.BtnBSJL.Name = "BtnBSJL";
            this.BtnBSJL.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.BtnBSJL.Size = new System.Drawing.Size(104, 31);
            this.BtnBSJL.Text = "历史办税记录";
            this.BtnBSJL.Click += new System.EventHandler(this.BtnBSJL_Click);
            // 
            // BtnYHSCX
            // 
            this.BtnYHSCX.BackColor = System.Drawing.Color.LightGray;
            this.BtnYHSCX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BtnYHSCX.Enabled = false;
            this.BtnYHSCX.Image = ((System.Drawing.Image)(resources.GetObject("BtnYHSCX.Image")));
            this.BtnYHSCX.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BtnYHSCX.Margin = new System.Windows.Forms.Padding(0, 1, 10, 2);
            this.BtnYHSCX.Name = "BtnYHSCX";
            this.BtnYHSCX.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.BtnYHSCX.Size = new System.Drawing.Size(92, 31);
            this.BtnYHSCX.Text = "一户式查询";
            this.BtnYHSCX.Visible = false;
            this.BtnYHSCX.Click += new System.EventHandler(this.BtnYHSCX_Click);
            // 
            // NoticeView
            // 
            this.NoticeView.AllowUserToAddRows = false;
            this.NoticeView.AllowUserToDeleteRows = false;
            this.NoticeView.AllowUserToResizeColumns = false;
            this.NoticeView.AllowUserToResizeRows = false;
            this.NoticeView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.NoticeView.BackgroundColor = System.Drawing.Color.White;
            this.NoticeView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NoticeView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.NoticeView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.NoticeView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.NoticeView.ColumnHeadersHeight = 40;
            this.NoticeView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.NoticeView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.status,
            this.banli,
            this.NoticeNsrsbh,
            this.NoticeNsrmc,
            this.NoticeTsyjnr});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.NoticeView.DefaultCellStyle = dataGridViewCellStyle3;
            this.NoticeView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.NoticeView.EnableHeadersVisualStyles = false;
            this.NoticeView.GridColor = System.Drawing.Color.White;
            this.NoticeView.Location = new System.Drawing.Point(10, 353);
            this.NoticeView.Margin = new System.Windows.Forms.Padding(10);
            this.NoticeView.MultiSelect = false;
            this.NoticeView.Name = "NoticeView";
            this.NoticeView.ReadOnly = true;
            this.NoticeView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.NoticeView.RowHeadersVisible = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.NoticeView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.NoticeView.RowTemplate.Height = 30;
            this.NoticeView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.NoticeView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.NoticeView.Size = new System.Drawing.Size(937, 255);
            this.NoticeView.TabIndex = 19;
            this.NoticeView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.NoticeView_CellContentDoubleClick);
            this.NoticeView.SelectionChanged += new System.EventHandler(this.NoticeView_SelectionChanged);
            // 
            // Index
            // 
            this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Index.DataPropertyName = "index";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Index.DefaultCellStyle = dataGridViewCellStyle5;
            this.Index.FillWeight = 1F;
            this.Index.HeaderText = "序号";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.Width = 50;
            // 
            // status
            // 
            this.status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.status.FillWeight = 1F;
            this.status.HeaderText = "状态";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Width = 50;
            // 
            // banli
            // 
            this.banli.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.banli.DataPropertyName = "bcbl";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.banli.DefaultCellStyle = dataGridViewCellStyle6;
            this.banli.FillWeight = 1F;
            this.banli.HeaderText = "本次办理";
            this.banli.Name = "banli";
            this.banli.ReadOnly = true;
            this.banli.Width = 80;
            // 
            // NoticeNsrsbh
            // 
            this.NoticeNsrsbh.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NoticeNsrsbh.DataPropertyName = "nsrsbh";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NoticeNsrsbh.DefaultCellStyle = dataGridViewCellStyle7;
            this.NoticeNsrsbh.FillWeight = 1F;
            this.NoticeNsrsbh.HeaderText = "纳税人识别号";
            this.NoticeNsrsbh.Name = "NoticeNsrsbh";
            this.NoticeNsrsbh.ReadOnly = true;
            this.NoticeNsrsbh.Width = 200;
            // 
            // NoticeNsrmc
            // 
            this.NoticeNsrmc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.NoticeNsrmc.DataPropertyName = "nsrmc";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NoticeNsrmc.DefaultCellStyle = dataGridViewCellStyle8;
            this.NoticeNsrmc.FillWeight = 1F;
            this.NoticeNsrmc.HeaderText = "纳税人名称";
            this.NoticeNsrmc.Name = "NoticeNsrmc";
            this.NoticeNsrmc.ReadOnly = true;
            this.NoticeNsrmc.Width = 200;
            // 
            // NoticeTsyjnr
            // 
            this.NoticeTsyjnr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.NoticeTsyjnr.DataPropertyName = "tsyjnr";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.NoticeTsyjnr.DefaultCellStyle = dataGridViewCellStyle9;
            this.NoticeTsyjnr.FillWeight = 1F;
            this.NoticeTsyjnr.HeaderText = "说明";
            this.NoticeTsyjnr.Name = "NoticeTsyjnr";
            this.NoticeTsyjnr.ReadOnly = true;
            // 
            // PicLoading
            // 
            this.PicLoading.BackColor = System.Drawing.Color.Transparent;
            this.PicLoading.Location = new System.Drawing.Point(5, 5);
            this.PicLoading.Name = "PicLoading";
            this.PicLoading.Size = new System.Drawing.Size(942, 585);
            this.PicLoading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicLoading.TabIndex = 32;
            this.PicLoading.TabStop = false;
            // 
            // loadWorker
            // 
            this.loadWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadWorker_DoWork);
            this.loadWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loadWorker_RunWorkerCompleted);
            // 
            // TicketInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(957, 618);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TicketInfoForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "办税员信息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TicketInfoForm_FormClosing);
            this.Load += new System.EventHandler(this.TicketInfoForm_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicCaiji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicIdCard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicFace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NsrView)).EndInit();
            this.ToolStrip.ResumeLayout(false);
            this.ToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NoticeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLoading)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BtnClose;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ToolStrip ToolStrip;
        private System.Windows.Forms.ToolStripButton BtnNotice;
        private System.Windows.Forms.ToolStripButton BtnBSJL;
        private System.Windows.Forms.ToolStripButton BtnYHSCX;
        private System.Windows.Forms.Button BtnTaxReg;
        private System.Windows.Forms.DataGridView NsrView;
        private System.ComponentModel.BackgroundWorker loadWorker;
        private System.Windows.Forms.PictureBox PicLoading;
        private System.Windows.Forms.DataGridView NoticeView;
        private System.Windows.Forms.DataGridViewImageColumn yjbz;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsrsbh;
        private System.Windows.Forms.DataGridViewTextBoxColumn nsrmc;
        private System.Windows.Forms.DataGridViewButtonColumn copy;
        private System.Windows.Forms.DataGridViewButtonColumn SendMessage;
        private System.Windows.Forms.Label LblNsrView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox PicCaiji;
        private System.Windows.Forms.Label LblNote;
        private System.Windows.Forms.Label LblNoteTitle;
        private System.Windows.Forms.Button BtnCaiji;
        private System.Windows.Forms.Label lblRank;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblRankTitle;
        private System.Windows.Forms.Label lblPhoneTitle;
        private System.Windows.Forms.Label lblNameTitle;
        private System.Windows.Forms.PictureBox PicIdCard;
        private System.Windows.Forms.PictureBox PicFace;
        private System.Windows.Forms.TextBox TxtYcxgz;
        private System.Windows.Forms.Button BtnTjYcxgz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.DataGridViewImageColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn banli;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoticeNsrsbh;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoticeNsrmc;
        private System.Windows.Forms.DataGridViewTextBoxColumn NoticeTsyjnr;
    }
}
