namespace CallClient
{
    partial class TaxTrueNameCaiji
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
            this.LblCodeTitle = new System.Windows.Forms.Label();
            this.LblCode = new System.Windows.Forms.Label();
            this.LblPhoneTitle = new System.Windows.Forms.Label();
            this.TxtPhone = new System.Windows.Forms.TextBox();
            this.BtnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblCodeTitle
            // 
            this.LblCodeTitle.AutoSize = true;
            this.LblCodeTitle.Location = new System.Drawing.Point(17, 18);
            this.LblCodeTitle.Name = "LblCodeTitle";
            this.LblCodeTitle.Text = "取号号码";
            // 
            // LblCode
            // 
            this.LblCode.AutoSize = true;
            this.LblCode.Location = new System.Drawing.Point(110, 18);
            this.LblCode.Name = "LblCode";
            // 
            // LblPhoneTitle
            // 
            this.LblPhoneTitle.AutoSize = true;
            this.LblPhoneTitle.Location = new System.Drawing.Point(17, 54);
            this.LblPhoneTitle.Name = "LblPhoneTitle";
            this.LblPhoneTitle.Text = "手机号码";
            // 
            // TxtPhone
            // 
            this.TxtPhone.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtPhone.Location = new System.Drawing.Point(110, 50);
            this.TxtPhone.MaxLength = 11;
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Size = new System.Drawing.Size(200, 29);
            this.TxtPhone.TabIndex = 0;
            // 
            // BtnOk
            // 
            this.BtnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(225)))));
            this.BtnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOk.ForeColor = System.Drawing.Color.White;
            this.BtnOk.Location = new System.Drawing.Point(110, 96);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(120, 32);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.Text = "确定";
            this.BtnOk.UseVisualStyleBackColor = false;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // TaxTrueNameCaiji
            // 
            this.AcceptButton = this.BtnOk;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(340, 146);
            this.Controls.Add(this.LblCodeTitle);
            this.Controls.Add(this.LblCode);
            this.Controls.Add(this.LblPhoneTitle);
            this.Controls.Add(this.TxtPhone);
            this.Controls.Add(this.BtnOk);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TaxTrueNameCaiji";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "实名采集";
            this.Load += new System.EventHandler(this.TaxTrueNameCaiji_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label LblCodeTitle;
        private System.Windows.Forms.Label LblCode;
        private System.Windows.Forms.Label LblPhoneTitle;
        private System.Windows.Forms.TextBox TxtPhone;
        private System.Windows.Forms.Button BtnOk;
    }
}
