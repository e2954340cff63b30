using QueuingSystemSDK;
using System;
using System.Windows.Forms;

namespace CallClient
{
    /// <summary>
    /// 纳税人登记：显示办税员的身份证信息
    /// </summary>
    public partial class TaxPayerForm : Form
    {
        public IDCard Card;
        public string ApiUrl;

        public TaxPayerForm()
        {
            InitializeComponent();
        }

        private void TaxPayerForm_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && Card != null)
            {
                LblName.Text = Card.Name;
                LblCode.Text = Card.Code;
                PicIdCard.Image = Card.GetCardImage(ResourceHelper.LoadResources("idcard.png"));
            }
        }

        /// <summary>
        /// Closing only hides the form, so TicketInfoForm shows the same instance again.
        /// </summary>
        private void TaxPayerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Windows shutdown or logoff closes it.
            if (e.CloseReason == CloseReason.WindowsShutDown) return;
            this.Hide();
            e.Cancel = true;
        }
    }
}
