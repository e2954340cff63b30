/*
 * Looks up a taxpayer by tax ID through a web service and sends a typed message about that
 * taxpayer through the same service. The caller sets ApiUrl, TaxCode, CurrentWindow and
 * CurrentEmployee, then shows the form. Load and LoadInfo clear the labels and start bgworker. Its
 * completion fills the labels and enables the push button only when the lookup succeeds. A click
 * checks the input and hands the texts to pushworker, whose completion reports the outcome and
 * hides the form on code "00". Closing only hides the form, so one instance is reused for later
 * tax IDs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QueuingSystemSDK;
using BaiShuiSDK.Common.Exceptions;
using BaiShuiSDK.Model;
using BaiShuiSDK.Request;
using BaiShuiSDK.Response;

namespace CallClient
{
    public partial class TaxMessageForm : Form
    {
        /// <summary>
        /// Placeholder shown in the message box. Both the click handler and the push check compare
        /// against it, so the placeholder text itself is never sent.
        /// </summary>
        public string TxtContentDefault = "请输入内容";
        public string ApiUrl;
        public string TaxCode;
        public QueuingSystemSDK.window CurrentWindow;
        public QueuingSystemSDK.employee CurrentEmployee;
        public TaxMessageForm()
        {
            InitializeComponent();
        }

        private void panel_Paint(object sender, PaintEventArgs e)
        {

        }

        private void TaxMessageForm_Load(object sender, EventArgs e)
        {
            TxtContent.Text = TxtContentDefault;
            LblTaxNo.Text = TaxCode;
            LblTaxName.Text = string.Empty;
            LblTaxAgent.Text = string.Empty;
            LblTaxAdmin.Text = string.Empty;
            LoadInfo();
        }

        /// <summary>The tax ID that the running lookup asks for.</summary>
        private string LoadingTaxCode;

        /// <summary>
        /// Can be called again for a new TaxCode. An optional text replaces the placeholder. If a
        /// lookup is already running, the labels are cleared but no second lookup starts; when the
        /// running one completes for another tax ID, the new one is looked up.
        /// </summary>
        public void LoadInfo(string _TxtContentDefault = "")
        {
            LblTaxNo.Text = TaxCode;
            LblTaxName.Text = string.Empty;
            LblTaxAgent.Text = string.Empty;
            LblTaxAdmin.Text = string.Empty;
            TxtContent.Text = string.IsNullOrEmpty(_TxtContentDefault) ? TxtContentDefault : _TxtContentDefault;
            // Repaints at once so the cleared labels show before the lookup result arrives.
            this.Refresh();
            if (!bgworker.IsBusy)
            {
                // Push stays disabled until a lookup succeeds, so no message is sent against stale
                // or empty taxpayer data.
                BtnPush.Enabled = false;
                BtnPush.Text = "数据加载中..";
                LoadingTaxCode = TaxCode;
                bgworker.RunWorkerAsync();
            }
        }

        private void TxtContent_TextChanged(object sender, EventArgs e)
        {

        }

        private void TxtContent_Click(object sender, EventArgs e)
        {
            // Clears the box only while it still holds the exact placeholder, so typed text
            // survives later clicks.
            if (TxtContent.Text == TxtContentDefault)
            {
                TxtContent.Text = string.Empty;
            }
        }

        private void TaxMessageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Windows shutdown or logoff closes it.
            if (e.CloseReason == CloseReason.WindowsShutDown) return;
            // Cancelling the close keeps the form and its workers alive for the next LoadInfo
            // call.
            this.Hide();
            e.Cancel = true;
        }

        private void bgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var service = new BaishuiModel(ApiUrl);
                var request = new SmzJhxtGetNsrxxBynsrsbhRequest();
                request.nsrsbh = LoadingTaxCode;
                SmzJhxtGetNsrxxBynsrsbhResponse response = service.SmzJhxtGetNsrxxBynsrsbh(request);
                // Exceptions are caught and returned as the result, so e.Error stays null and the
                // completion handler can read e.Result.
                e.Result = response.result;
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        private void bgworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // LoadInfo came for another tax ID while this ran: that one is looked up instead.
            if (LoadingTaxCode != TaxCode)
            {
                LoadingTaxCode = TaxCode;
                bgworker.RunWorkerAsync();
                return;
            }
            BtnPush.Text = "推送";
            // Disabled again here and re-enabled only in the success branch. After an error, or a
            // null result that matches no branch, push stays off until the next LoadInfo.
            BtnPush.Enabled = false;
            if (e.Result != null && e.Result is SmzJhxtGetNsrxxBynsrsbhResult)
            {
                SmzJhxtGetNsrxxBynsrsbhResult result = (SmzJhxtGetNsrxxBynsrsbhResult)e.Result;
                LblTaxName.Text = result.nsrmc;
                LblTaxAgent.Text = result.swjgmc;
                LblTaxAdmin.Text = result.glyxm;
                BtnPush.Enabled = true;
            }
            else if (e.Result != null && e.Result is BizException)
            {
                MessageBox.Show(((BizException)e.Result).Message, "提示");
                // The tax ID label is restored while the taxpayer details are cleared.
                LblTaxNo.Text = TaxCode;
                LblTaxName.Text = string.Empty;
                LblTaxAgent.Text = string.Empty;
                LblTaxAdmin.Text = string.Empty;
            }
            else if (e.Result != null && e.Result is Exception)
            {
                MessageBox.Show(((Exception)e.Result).Message, "提示");
                LblTaxNo.Text = TaxCode;
                LblTaxName.Text = string.Empty;
                LblTaxAgent.Text = string.Empty;
                LblTaxAdmin.Text = string.Empty;
            }
        }

        private void BtnPush_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(TaxCode))
            {
                MessageBox.Show("纳税人识别号不能为空", "提示");
                return;
            }
            // The trimmed text is checked, so whitespace alone or the placeholder counts as empty.
            if (string.IsNullOrEmpty(TxtContent.Text.Trim()) || TxtContent.Text.Trim() == TxtContentDefault)
            {
                MessageBox.Show("推送消息内容不能为空", "提示");
                return;
            }
            // A click while a send is running is ignored, so one message goes out per send.
            if (!pushworker.IsBusy)
            {
                // The worker gets the texts from here: controls are read on the UI thread only.
                pushworker.RunWorkerAsync(new[] { LblTaxNo.Text, LblTaxName.Text, TxtContent.Text.Trim() });
            }
        }

        private void Label_DoubleClick(object sender, EventArgs e)
        {
            // This handler is attached only to LblTaxNo and LblTaxName, so the cast holds.
            Label lbl = (Label)sender;
            if (string.IsNullOrEmpty(lbl.Text))
            {
                return;
            }
            Clipboard.SetDataObject(lbl.Text);
            MessageBox.Show("已复制:" + lbl.Text, "提示");
        }

        private void pushworker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var texts = (string[])e.Argument;
                var service = new BaishuiModel(ApiUrl);
                var request = new SmzJhxtXxtsRequest();

                request.nsrsbh = TaxCode;
                // If CurrentWindow or CurrentEmployee is null, this throws, and the catch below
                // turns it into a shown message.
                request.ckbm = CurrentWindow.NAME;
                request.czyxm = CurrentEmployee.NAME;
                request.czydm = CurrentEmployee.ID;
                // The tax ID sent is the label text captured at click time, which replaces the
                // TaxCode set above.
                request.nsrsbh = texts[0];
                request.nsrmc = texts[1];
                request.xxnr = texts[2];

                SmzJhxtXxtsResponse response = service.SmzJhxtXxts(request);
                e.Result = response.result;
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
        }

        private void pushworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result != null && e.Result is SmzJhxtXxtsResult)
            {
                SmzJhxtXxtsResult result = (SmzJhxtXxtsResult)e.Result;
                // Only code "00" counts as success and hides the form. Any other code shows the
                // service's mess text and leaves the form open so the user can retry.
                if (result.code == "00")
                {
                    MessageBox.Show("推送成功", "提示");
                    this.Hide();
                }
                else
                {
                    MessageBox.Show(result.mess, "提示");
                }
            }
            else if (e.Result != null && e.Result is BizException)
            {
                MessageBox.Show(((BizException)e.Result).Message, "提示");
            }
            else if (e.Result != null && e.Result is Exception)
            {
                MessageBox.Show(((Exception)e.Result).Message, "提示");
            }
        }
    }
}
