using System;
using System.Windows.Forms;

namespace CallClient
{
    /// <summary>
    /// 实名采集：办税员的手机号码
    /// </summary>
    public partial class TaxTrueNameCaiji : Form
    {
        public string CompareCode;
        public string ApiUrl;
        public string Phone;

        /// <summary>
        /// The window that opened this dialog (TicketInfoForm or the WPF TaxerInfo); it hears
        /// SetTrueNameCaijiOk when the phone is taken.
        /// </summary>
        public dynamic TicketInfoForm;

        public TaxTrueNameCaiji()
        {
            InitializeComponent();
        }

        private void TaxTrueNameCaiji_Load(object sender, EventArgs e)
        {
            LblCode.Text = CompareCode;
            TxtPhone.Text = Phone;
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TxtPhone.Text.Trim()))
            {
                MessageBox.Show("请输入手机号码", "提示");
                return;
            }
            Phone = TxtPhone.Text.Trim();
            TicketInfoForm?.SetTrueNameCaijiOk(this);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
