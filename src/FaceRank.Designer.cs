namespace CallClient
{
    partial class FaceRank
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
            this.Rank3 = new System.Windows.Forms.Button();
            this.Rank1 = new System.Windows.Forms.Button();
            this.Rank_verysatisfied = new System.Windows.Forms.Button();
            this.Rank_lowsatisfied = new System.Windows.Forms.Button();
            this.Rank_bad = new System.Windows.Forms.Button();
            this.Rank2 = new System.Windows.Forms.Button();
            this.RankReturn = new System.Windows.Forms.Button();
            this.Rank_verybad = new System.Windows.Forms.Button();
            this.Rank_satisfied = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Rank3
            // 
            this.Rank3.BackColor = System.Drawing.Color.Transparent;
            this.Rank3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Rank3.FlatAppearance.BorderSize = 0;
            this.Rank3.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Rank3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Rank3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Rank3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Rank3.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.Rank3.ForeColor = System.Drawing.Color.White;
            this.Rank3.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Rank3.Location = new System.Drawing.Point(246, 3);
            this.Rank3.Name = "Rank3";
            this.Rank3.Size = new System.Drawing.Size(103, 159);
            this.Rank3.TabIndex = 0;
            this.Rank3.Tag = "1";
            this.Rank3.Text = "业务不熟";
            this.Rank3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Rank3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Rank3.UseVisualStyleBackColor = false;
            this.Rank3.Click += new System.EventHandler(this.Rank_Click);
            // 
            // Rank1
            // 
            this.Rank1.BackColor = System.Drawing.Color.Transparent;
            this.Rank1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Rank1.FlatAppearance.BorderSize = 0;
            this.Rank1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Rank1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Rank1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Rank1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Rank1.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.Rank1.ForeColor = System.Drawing.Color.White;
            this.Rank1.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Rank1.Location = new System.Drawing.Point(0, 3);
            this.Rank1.Name = "Rank1";
            this.Rank1.Size = new System.Drawing.Size(106, 159);
            this.Rank1.TabIndex = 1;
            this.Rank1.Tag = "3";
            this.Rank1.Text = "态度不好";
            this.Rank1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Rank1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Rank1.UseVisualStyleBackColor = false;
            this.Rank1.Click += new System.EventHandler(this.Rank_Click);
            // 
            // Rank_verysatisfied
            // 
            this.Rank_verysatisfied.BackColor = System.Drawing.Color.Transparent;
            this.Rank_verysatisfied.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Rank_verysatisfied.FlatAppearance.BorderSize = 0;
            this.Rank_verysatisfied.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Rank_verysatisfied.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Rank_verysatisfied.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Rank_verysatisfied.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Rank_verysatisfied.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.Rank_verysatisfied.ForeColor = System.Drawing.Color.White;
            this.Rank_verysatisfied.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Rank_verysatisfied.Location = new System.Drawing.Point(3, 114);
            this.Rank_verysatisfied.Name = "Rank_verysatisfied";
            this.Rank_verysatisfied.Size = new System.Drawing.Size(181, 159);
            this.Rank_verysatisfied.TabIndex = 3;
            this.Rank_verysatisfied.Tag = "11";
            this.Rank_verysatisfied.Text = "非常满意";
            this.Rank_verysatisfied.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Rank_verysatisfied.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Rank_verysatisfied.UseVisualStyleBackColor = false;
            this.Rank_verysatisfied.Click += new System.EventHandler(this.Rank_Click);
            // 
            // Rank_lowsatisfied
            // 
            this.Rank_lowsatisfied.BackColor = System.Drawing.Color.Transparent;
            this.Rank_lowsatisfied.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Rank_lowsatisfied.FlatAppearance.BorderSize = 0;
            this.Rank_lowsatisfied.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Rank_lowsatisfied.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Rank_lowsatisfied.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Rank_lowsatisfied.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Rank_lowsatisfied.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.Rank_lowsatisfied.ForeColor = System.Drawing.Color.White;
            this.Rank_lowsatisfied.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Rank_lowsatisfied.Location = new System.Drawing.Point(100, 114);
            this.Rank_lowsatisfied.Name = "Rank_lowsatisfied";
            this.Rank_lowsatisfied.Size = new System.Drawing.Size(181, 159);
            this.Rank_lowsatisfied.TabIndex = 4;
            this.Rank_lowsatisfied.Tag = "13";
            this.Rank_lowsatisfied.Text = "基本满意";
            this.Rank_lowsatisfied.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Rank_lowsatisfied.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Rank_lowsatisfied.UseVisualStyleBackColor = false;
            this.Rank_lowsatisfied.Click += new System.EventHandler(this.Rank_Click);
            // 
            // Rank_bad
            // 
            this.Rank_bad.BackColor = System.Drawing.Color.Transparent;
            this.Rank_bad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Rank_bad.FlatAppearance.BorderSize = 0;
            this.Rank_bad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Rank_bad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Rank_bad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Rank_bad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Rank_bad.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.Rank_bad.ForeColor = System.Drawing.Color.White;
            this.Rank_bad.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Rank_bad.Location = new System.Drawing.Point(219, 114);
            this.Rank_bad.Name = "Rank_bad";
            this.Rank_bad.Size = new System.Drawing.Size(181, 159);
            this.Rank_bad.TabIndex = 5;
            this.Rank_bad.Tag = "2";
            this.Rank_bad.Text = "不满意";
            this.Rank_bad.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Rank_bad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Rank_bad.UseVisualStyleBackColor = false;
            this.Rank_bad.Click += new System.EventHandler(this.NotSatisfied_Click);
            // 
            // Rank2
            // 
            this.Rank2.BackColor = System.Drawing.Color.Transparent;
            this.Rank2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Rank2.FlatAppearance.BorderSize = 0;
            this.Rank2.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Rank2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Rank2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Rank2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Rank2.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.Rank2.ForeColor = System.Drawing.Color.White;
            this.Rank2.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Rank2.Location = new System.Drawing.Point(123, 3);
            this.Rank2.Name = "Rank2";
            this.Rank2.Size = new System.Drawing.Size(117, 159);
            this.Rank2.TabIndex = 6;
            this.Rank2.Tag = "2";
            this.Rank2.Text = "效率不高";
            this.Rank2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Rank2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Rank2.UseVisualStyleBackColor = false;
            this.Rank2.Click += new System.EventHandler(this.Rank_Click);
            // 
            // RankReturn
            // 
            this.RankReturn.BackColor = System.Drawing.Color.Transparent;
            this.RankReturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.RankReturn.FlatAppearance.BorderSize = 0;
            this.RankReturn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.RankReturn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RankReturn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RankReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RankReturn.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.RankReturn.ForeColor = System.Drawing.Color.DarkRed;
            this.RankReturn.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.RankReturn.Location = new System.Drawing.Point(160, 99);
            this.RankReturn.Name = "RankReturn";
            this.RankReturn.Size = new System.Drawing.Size(121, 43);
            this.RankReturn.TabIndex = 7;
            this.RankReturn.Text = "<<返回";
            this.RankReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RankReturn.UseVisualStyleBackColor = false;
            this.RankReturn.Visible = false;
            this.RankReturn.Click += new System.EventHandler(this.RankReturn_Click);
            // 
            // Rank_verybad
            // 
            this.Rank_verybad.BackColor = System.Drawing.Color.Transparent;
            this.Rank_verybad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Rank_verybad.FlatAppearance.BorderSize = 0;
            this.Rank_verybad.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Rank_verybad.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Rank_verybad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Rank_verybad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Rank_verybad.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.Rank_verybad.ForeColor = System.Drawing.Color.White;
            this.Rank_verybad.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Rank_verybad.Location = new System.Drawing.Point(503, 114);
            this.Rank_verybad.Name = "Rank_verybad";
            this.Rank_verybad.Size = new System.Drawing.Size(181, 159);
            this.Rank_verybad.TabIndex = 9;
            this.Rank_verybad.Tag = "3";
            this.Rank_verybad.Text = "非常不满意";
            this.Rank_verybad.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Rank_verybad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Rank_verybad.UseVisualStyleBackColor = false;
            this.Rank_verybad.Click += new System.EventHandler(this.NotSatisfied_Click);
            // 
            // Rank_satisfied
            // 
            this.Rank_satisfied.BackColor = System.Drawing.Color.Transparent;
            this.Rank_satisfied.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.Rank_satisfied.FlatAppearance.BorderSize = 0;
            this.Rank_satisfied.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.Rank_satisfied.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Rank_satisfied.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Rank_satisfied.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Rank_satisfied.Font = new System.Drawing.Font("Microsoft YaHei", 15F);
            this.Rank_satisfied.ForeColor = System.Drawing.Color.White;
            this.Rank_satisfied.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.Rank_satisfied.Location = new System.Drawing.Point(384, 114);
            this.Rank_satisfied.Name = "Rank_satisfied";
            this.Rank_satisfied.Size = new System.Drawing.Size(181, 159);
            this.Rank_satisfied.TabIndex = 8;
            this.Rank_satisfied.Tag = "12";
            this.Rank_satisfied.Text = "满意";
            this.Rank_satisfied.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.Rank_satisfied.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Rank_satisfied.UseVisualStyleBackColor = false;
            this.Rank_satisfied.Click += new System.EventHandler(this.Rank_Click);
            // 
            // FaceRank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.Rank_verybad);
            this.Controls.Add(this.Rank_satisfied);
            this.Controls.Add(this.RankReturn);
            this.Controls.Add(this.Rank2);
            this.Controls.Add(this.Rank1);
            this.Controls.Add(this.Rank3);
            this.Controls.Add(this.Rank_bad);
            this.Controls.Add(this.Rank_lowsatisfied);
            this.Controls.Add(this.Rank_verysatisfied);
            this.Name = "FaceRank";
            this.Size = new System.Drawing.Size(750, 379);
            this.Load += new System.EventHandler(this.FaceRank_Load);
            this.VisibleChanged += new System.EventHandler(this.FaceRank_VisibleChanged);
            this.Resize += new System.EventHandler(this.FaceRank_Resize);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button Rank3;
        private System.Windows.Forms.Button Rank1;
        private System.Windows.Forms.Button Rank_verysatisfied;
        private System.Windows.Forms.Button Rank_lowsatisfied;
        private System.Windows.Forms.Button Rank_bad;
        private System.Windows.Forms.Button Rank2;
        private System.Windows.Forms.Button RankReturn;
        private System.Windows.Forms.Button Rank_verybad;
        private System.Windows.Forms.Button Rank_satisfied;
    }
}
