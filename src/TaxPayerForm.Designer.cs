namespace CallClient
{
    partial class TaxPayerForm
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
            this.LblNameTitle = new System.Windows.Forms.Label();
            this.LblName = new System.Windows.Forms.Label();
            this.LblCodeTitle = new System.Windows.Forms.Label();
            this.LblCode = new System.Windows.Forms.Label();
            this.PicIdCard = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicIdCard)).BeginInit();
            this.SuspendLayout();
            // 
            // LblNameTitle
            // 
            this.LblNameTitle.AutoSize = true;
            this.LblNameTitle.Location = new System.Drawing.Point(17, 18);
            this.LblNameTitle.Name = "LblNameTitle";
            this.LblNameTitle.Text = "姓名";
            // 
            // LblName
            // 
            this.LblName.AutoSize = true;
            this.LblName.Location = new System.Drawing.Point(110, 18);
            this.LblName.Name = "LblName";
            // 
            // LblCodeTitle
            // 
            this.LblCodeTitle.AutoSize = true;
            this.LblCodeTitle.Location = new System.Drawing.Point(17, 44);
            this.LblCodeTitle.Name = "LblCodeTitle";
            this.LblCodeTitle.Text = "身份证号";
            // 
            // LblCode
            // 
            this.LblCode.AutoSize = true;
            this.LblCode.Location = new System.Drawing.Point(110, 44);
            this.LblCode.Name = "LblCode";
            // 
            // PicIdCard
            // 
            this.PicIdCard.Location = new System.Drawing.Point(17, 76);
            this.PicIdCard.Name = "PicIdCard";
            this.PicIdCard.Size = new System.Drawing.Size(366, 230);
            this.PicIdCard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // TaxPayerForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 322);
            this.Controls.Add(this.LblNameTitle);
            this.Controls.Add(this.LblName);
            this.Controls.Add(this.LblCodeTitle);
            this.Controls.Add(this.LblCode);
            this.Controls.Add(this.PicIdCard);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "TaxPayerForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "纳税人登记";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TaxPayerForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.TaxPayerForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.PicIdCard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label LblNameTitle;
        private System.Windows.Forms.Label LblName;
        private System.Windows.Forms.Label LblCodeTitle;
        private System.Windows.Forms.Label LblCode;
        private System.Windows.Forms.PictureBox PicIdCard;
    }
}
