namespace CallClient
{
    partial class StarRank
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
            this.SuspendLayout();
            // 
            // StarRank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StarRank";
            this.Size = new System.Drawing.Size(512, 285);
            this.Load += new System.EventHandler(this.StarRank_Load);
            this.ResumeLayout(false);
        }
    }
}
