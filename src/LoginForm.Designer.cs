namespace CallClient
{
    partial class LoginForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.BtnLogin = new System.Windows.Forms.Button();
            this.Line = new System.Windows.Forms.Label();
            this.LblLogin = new System.Windows.Forms.Label();
            this.LblAccount = new System.Windows.Forms.Label();
            this.LblPassword = new System.Windows.Forms.Label();
            this.TxtAccount = new System.Windows.Forms.TextBox();
            this.TxtPassword = new System.Windows.Forms.TextBox();
            this.LblMessage = new System.Windows.Forms.Label();
            this.ComboWindows = new System.Windows.Forms.ComboBox();
            this.LblWindow = new System.Windows.Forms.Label();
            this.BtnWindow = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // BtnLogin
            // 
            this.BtnLogin.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.BtnLogin.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnLogin.FlatAppearance.BorderSize = 0;
            this.BtnLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLogin.ForeColor = System.Drawing.Color.White;
            this.BtnLogin.Location = new System.Drawing.Point(126, 234);
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.Size = new System.Drawing.Size(188, 30);
            this.BtnLogin.TabIndex = 2;
            this.BtnLogin.Text = "登陆";
            this.BtnLogin.UseVisualStyleBackColor = false;
            this.BtnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // Line
            // 
            this.Line.BackColor = System.Drawing.Color.White;
            this.Line.ForeColor = System.Drawing.Color.LightGray;
            this.Line.Location = new System.Drawing.Point(63, 94);
            this.Line.Name = "Line";
            this.Line.Size = new System.Drawing.Size(276, 1);
            this.Line.TabIndex = 3;
            // 
            // LblLogin
            // 
            this.LblLogin.BackColor = System.Drawing.Color.Transparent;
            this.LblLogin.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LblLogin.Location = new System.Drawing.Point(56, 60);
            this.LblLogin.Name = "LblLogin";
            this.LblLogin.Size = new System.Drawing.Size(276, 23);
            this.LblLogin.TabIndex = 4;
            this.LblLogin.Text = "登陆呼号客户端";
            this.LblLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblAccount
            // 
            this.LblAccount.BackColor = System.Drawing.Color.Transparent;
            this.LblAccount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LblAccount.Location = new System.Drawing.Point(47, 110);
            this.LblAccount.Name = "LblAccount";
            this.LblAccount.Size = new System.Drawing.Size(76, 30);
            this.LblAccount.TabIndex = 5;
            this.LblAccount.Text = "账号";
            this.LblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LblPassword
            // 
            this.LblPassword.BackColor = System.Drawing.Color.Transparent;
            this.LblPassword.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LblPassword.Location = new System.Drawing.Point(47, 160);
            this.LblPassword.Name = "LblPassword";
            this.LblPassword.Size = new System.Drawing.Size(76, 30);
            this.LblPassword.TabIndex = 6;
            this.LblPassword.Text = "密码";
            this.LblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtAccount
            // 
            this.TxtAccount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtAccount.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TxtAccount.Location = new System.Drawing.Point(126, 110);
            this.TxtAccount.MaxLength = 20;
            this.TxtAccount.Name = "TxtAccount";
            this.TxtAccount.Size = new System.Drawing.Size(188, 29);
            this.TxtAccount.TabIndex = 7;
            this.TxtAccount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtAccount_KeyPress);
            // 
            // TxtPassword
            // 
            this.TxtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtPassword.Location = new System.Drawing.Point(126, 160);
            this.TxtPassword.MaxLength = 20;
            this.TxtPassword.Name = "TxtPassword";
            this.TxtPassword.PasswordChar = '*';
            this.TxtPassword.Size = new System.Drawing.Size(188, 29);
            this.TxtPassword.TabIndex = 8;
            this.TxtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPassword_KeyPress);
            // 
            // LblMessage
            // 
            this.LblMessage.BackColor = System.Drawing.Color.Transparent;
            this.LblMessage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.LblMessage.ForeColor = System.Drawing.Color.White;
            this.LblMessage.Location = new System.Drawing.Point(126, 196);
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Size = new System.Drawing.Size(188, 26);
            this.LblMessage.TabIndex = 9;
            this.LblMessage.Text = "请输入账号密码，来登陆系统。";
            this.LblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ComboWindows
            // 
            this.ComboWindows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboWindows.FormattingEnabled = true;
            this.ComboWindows.ItemHeight = 21;
            this.ComboWindows.Location = new System.Drawing.Point(126, 109);
            this.ComboWindows.Name = "ComboWindows";
            this.ComboWindows.Size = new System.Drawing.Size(188, 29);
            this.ComboWindows.TabIndex = 10;
            this.ComboWindows.Visible = false;
            // 
            // LblWindow
            // 
            this.LblWindow.BackColor = System.Drawing.Color.Transparent;
            this.LblWindow.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.LblWindow.Location = new System.Drawing.Point(47, 110);
            this.LblWindow.Name = "LblWindow";
            this.LblWindow.Size = new System.Drawing.Size(76, 30);
            this.LblWindow.TabIndex = 11;
            this.LblWindow.Text = "窗口";
            this.LblWindow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblWindow.Visible = false;
            // 
            // BtnWindow
            // 
            this.BtnWindow.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.BtnWindow.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BtnWindow.FlatAppearance.BorderSize = 0;
            this.BtnWindow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnWindow.ForeColor = System.Drawing.Color.White;
            this.BtnWindow.Location = new System.Drawing.Point(126, 234);
            this.BtnWindow.Name = "BtnWindow";
            this.BtnWindow.Size = new System.Drawing.Size(188, 30);
            this.BtnWindow.TabIndex = 12;
            this.BtnWindow.Text = "确定";
            this.BtnWindow.UseVisualStyleBackColor = false;
            this.BtnWindow.Visible = false;
            this.BtnWindow.Click += new System.EventHandler(this.BtnWindow_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 323);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(234, 21);
            this.linkLabel1.TabIndex = 13;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "使用综合管理系统用户账户登录";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(422, 353);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.BtnWindow);
            this.Controls.Add(this.LblWindow);
            this.Controls.Add(this.ComboWindows);
            this.Controls.Add(this.LblMessage);
            this.Controls.Add(this.TxtPassword);
            this.Controls.Add(this.TxtAccount);
            this.Controls.Add(this.LblPassword);
            this.Controls.Add(this.LblAccount);
            this.Controls.Add(this.Line);
            this.Controls.Add(this.BtnLogin);
            this.Controls.Add(this.LblLogin);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "LoginForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "呼号客户端";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LoginForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LoginForm_FormClosed);
            this.Load += new System.EventHandler(this.LoginForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button BtnLogin;
        private System.Windows.Forms.Label Line;
        private System.Windows.Forms.Label LblLogin;
        private System.Windows.Forms.Label LblAccount;
        private System.Windows.Forms.Label LblPassword;
        private System.Windows.Forms.TextBox TxtAccount;
        private System.Windows.Forms.TextBox TxtPassword;
        private System.Windows.Forms.Label LblMessage;
        private System.Windows.Forms.ComboBox ComboWindows;
        private System.Windows.Forms.Label LblWindow;
        private System.Windows.Forms.Button BtnWindow;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
