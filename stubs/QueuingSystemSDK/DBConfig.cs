// Stand-in for the queuing system SDK's database settings dialog: edits and saves the connection string.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QueuingSystemSDK
{
    public class DBConfig : Form
    {
        private readonly TextBox TxtConnection = new TextBox { Dock = DockStyle.Top };

        public DBConfig()
        {
            Text = "数据库设置";
            ClientSize = new Size(520, 90);
            StartPosition = FormStartPosition.CenterScreen;
            var save = new Button { Text = "保存", Dock = DockStyle.Bottom };
            save.Click += BtnSave_Click;
            Controls.Add(TxtConnection);
            Controls.Add(new Label { Text = "连接字符串 (例: Data Source=queue.db)", Dock = DockStyle.Top });
            Controls.Add(save);
            AcceptButton = save;
            TxtConnection.Text = DbHelperSQL.GetConnectionString("");
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            DbHelperSQL.SaveConnectionString(TxtConnection.Text.Trim());
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
