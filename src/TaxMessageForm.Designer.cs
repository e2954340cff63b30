namespace CallClient
{
    partial class TaxMessageForm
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
            this.panel = new System.Windows.Forms.Panel();
            this.LblTaxAdmin = new System.Windows.Forms.Label();
            this.LblTaxAgent = new System.Windows.Forms.Label();
            this.LblTaxAdminTitle = new System.Windows.Forms.Label();
            this.LblTaxAgentTitle = new System.Windows.Forms.Label();
            this.BtnPush = new System.Windows.Forms.Button();
            this.TxtContent = new System.Windows.Forms.TextBox();
            this.LblLine1 = new System.Windows.Forms.Label();
            this.LblTaxName = new System.Windows.Forms.Label();
            this.LblTaxNo = new System.Windows.Forms.Label();
            this.LblTaxNameTitle = new System.Windows.Forms.Label();
            this.LblTaxNoTitle = new System.Windows.Forms.Label();
            this.bgworker = new System.ComponentModel.BackgroundWorker();
            this.pushworker = new System.ComponentModel.BackgroundWorker();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.LblTaxAdmin);
            this.panel.Controls.Add(this.LblTaxAgent);
            this.panel.Controls.Add(this.LblTaxAdminTitle);
            this.panel.Controls.Add(this.LblTaxAgentTitle);
            this.panel.Controls.Add(this.BtnPush);
            this.panel.Controls.Add(this.TxtContent);
            this.panel.Controls.Add(this.LblLine1);
            this.panel.Controls.Add(this.LblTaxName);
            this.panel.Controls.Add(this.LblTaxNo);
            this.panel.Controls.Add(this.LblTaxNameTitle);
            this.panel.Controls.Add(this.LblTaxNoTitle);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(435, 338);
            this.panel.TabIndex = 9;
            this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_Paint);
            // 
            // LblTaxAdmin
            // 
            this.LblTaxAdmin.AutoSize = true;
            this.LblTaxAdmin.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTaxAdmin.Location = new System.Drawing.Point(110, 96);
            this.LblTaxAdmin.Name = "LblTaxAdmin";
            this.LblTaxAdmin.Size = new System.Drawing.Size(59, 17);
            this.LblTaxAdmin.TabIndex = 21;
            this.LblTaxAdmin.Text = "李四,王五";
            // 
            // LblTaxAgent
            // 
            this.LblTaxAgent.AutoSize = true;
            this.LblTaxAgent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTaxAgent.Location = new System.Drawing.Point(110, 70);
            this.LblTaxAgent.Name = "LblTaxAgent";
            this.LblTaxAgent.Size = new System.Drawing.Size(68, 17);
            this.LblTaxAgent.TabIndex = 20;
            this.LblTaxAgent.Text = "李氏管理局";
            // 
            // LblTaxAdminTitle
            // 
            this.LblTaxAdminTitle.AutoSize = true;
            this.LblTaxAdminTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTaxAdminTitle.Location = new System.Drawing.Point(17, 96);
            this.LblTaxAdminTitle.Name = "LblTaxAdminTitle";
            this.LblTaxAdminTitle.Size = new System.Drawing.Size(44, 17);
            this.LblTaxAdminTitle.TabIndex = 19;
            this.LblTaxAdminTitle.Text = "管理员";
            // 
            // LblTaxAgentTitle
            // 
            this.LblTaxAgentTitle.AutoSize = true;
            this.LblTaxAgentTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTaxAgentTitle.Location = new System.Drawing.Point(17, 70);
            this.LblTaxAgentTitle.Name = "LblTaxAgentTitle";
            this.LblTaxAgentTitle.Size = new System.Drawing.Size(80, 17);
            this.LblTaxAgentTitle.TabIndex = 18;
            this.LblTaxAgentTitle.Text = "主管税务机关";
            // 
            // BtnPush
            // 
            this.BtnPush.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(225)))));
            this.BtnPush.FlatAppearance.BorderSize = 0;
            this.BtnPush.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnPush.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPush.ForeColor = System.Drawing.Color.White;
            this.BtnPush.Location = new System.Drawing.Point(94, 286);
            this.BtnPush.Margin = new System.Windows.Forms.Padding(0);
            this.BtnPush.Name = "BtnPush";
            this.BtnPush.Size = new System.Drawing.Size(227, 36);
            this.BtnPush.TabIndex = 17;
            this.BtnPush.Text = "推送";
            this.BtnPush.UseVisualStyleBackColor = false;
            this.BtnPush.Click += new System.EventHandler(this.BtnPush_Click);
            // 
            // TxtContent
            // 
            this.TxtContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtContent.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtContent.ForeColor = System.Drawing.Color.Gray;
            this.TxtContent.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.TxtContent.Location = new System.Drawing.Point(19, 139);
            this.TxtContent.Multiline = true;
            this.TxtContent.Name = "TxtContent";
            this.TxtContent.Size = new System.Drawing.Size(386, 133);
            this.TxtContent.TabIndex = 15;
            this.TxtContent.Text = "请输入内容";
            this.TxtContent.Click += new System.EventHandler(this.TxtContent_Click);
            this.TxtContent.TextChanged += new System.EventHandler(this.TxtContent_TextChanged);
            // 
            // LblLine1
            // 
            this.LblLine1.BackColor = System.Drawing.Color.LightGray;
            this.LblLine1.Location = new System.Drawing.Point(15, 123);
            this.LblLine1.Name = "LblLine1";
            this.LblLine1.Size = new System.Drawing.Size(400, 1);
            this.LblLine1.TabIndex = 13;
            // 
            // LblTaxName
            // 
            this.LblTaxName.AutoSize = true;
            this.LblTaxName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTaxName.Location = new System.Drawing.Point(110, 44);
            this.LblTaxName.Name = "LblTaxName";
            this.LblTaxName.Size = new System.Drawing.Size(32, 17);
            this.LblTaxName.TabIndex = 12;
            this.LblTaxName.Text = "张三";
            this.LblTaxName.DoubleClick += new System.EventHandler(this.Label_DoubleClick);
            // 
            // LblTaxNo
            // 
            this.LblTaxNo.AutoSize = true;
            this.LblTaxNo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTaxNo.Location = new System.Drawing.Point(110, 18);
            this.LblTaxNo.Name = "LblTaxNo";
            this.LblTaxNo.Size = new System.Drawing.Size(134, 17);
            this.LblTaxNo.TabIndex = 11;
            this.LblTaxNo.Text = "333333000000000000";
            this.LblTaxNo.DoubleClick += new System.EventHandler(this.Label_DoubleClick);
            // 
            // LblTaxNameTitle
            // 
            this.LblTaxNameTitle.AutoSize = true;
            this.LblTaxNameTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTaxNameTitle.Location = new System.Drawing.Point(17, 44);
            this.LblTaxNameTitle.Name = "LblTaxNameTitle";
            this.LblTaxNameTitle.Size = new System.Drawing.Size(68, 17);
            this.LblTaxNameTitle.TabIndex = 10;
            this.LblTaxNameTitle.Text = "纳税人名称";
            // 
            // LblTaxNoTitle
            // 
            this.LblTaxNoTitle.AutoSize = true;
            this.LblTaxNoTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblTaxNoTitle.Location = new System.Drawing.Point(17, 18);
            this.LblTaxNoTitle.Name = "LblTaxNoTitle";
            this.LblTaxNoTitle.Size = new System.Drawing.Size(80, 17);
            this.LblTaxNoTitle.TabIndex = 9;
            this.LblTaxNoTitle.Text = "纳税人识别号";
            // 
            // bgworker
            // 
            this.bgworker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgworker_DoWork);
            this.bgworker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgworker_RunWorkerCompleted);
            // 
            // pushworker
            // 
            this.pushworker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.pushworker_DoWork);
            this.pushworker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.pushworker_RunWorkerCompleted);
            // 
            // TaxMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(435, 338);
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "TaxMessageForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "向管理员推送消息";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TaxMessageForm_FormClosing);
            this.Load += new System.EventHandler(this.TaxMessageForm_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Button BtnPush;
        private System.Windows.Forms.TextBox TxtContent;
        private System.Windows.Forms.Label LblLine1;
        private System.Windows.Forms.Label LblTaxName;
        private System.Windows.Forms.Label LblTaxNo;
        private System.Windows.Forms.Label LblTaxNameTitle;
        private System.Windows.Forms.Label LblTaxNoTitle;
        private System.ComponentModel.BackgroundWorker bgworker;
        private System.Windows.Forms.Label LblTaxAdmin;
        private System.Windows.Forms.Label LblTaxAgent;
        private System.Windows.Forms.Label LblTaxAdminTitle;
        private System.Windows.Forms.Label LblTaxAgentTitle;
        private System.ComponentModel.BackgroundWorker pushworker;
    }
}
