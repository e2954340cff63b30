/*
 * Window showing the current ticket's taxpayer details, with its embedded browser handed to
 * TaxerInfoViewModel, which serves as the DataContext. Closing or minimizing only hides the
 * window, so a single instance is kept and reused. Buttons copy the ticket or tax number, refresh
 * the browser, and open a yihushi query window or a company picker. A real-name capture dialog
 * reports back through SetTrueNameCaijiOk.
 */
using AndroidRankSDK;
using CallClient;
using HandyControl.Data;
using QueuingSystemSDK;
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;

namespace CallClient.WPF
{
    /// <summary>
    /// TaxerInfo.xaml 的交互逻辑
    /// </summary>
    public partial class TaxerInfo : Window
    {
        public TaxerInfoViewModel Model;
        public TaxerInfo()
        {
            InitializeComponent();
            Model = new TaxerInfoViewModel();
            Model.Browser = Browser;
            DataContext = Model;

            this.Closing += TaxerInfo_Closing;
        }

        private void TaxerInfo_Closing(object sender, CancelEventArgs e)
        {
            // Cancelling the close keeps this instance alive, so it can be shown again later.
            Hide();
            e.Cancel = true;
        }

        private void Caiji_Click(object sender, RoutedEventArgs e)
        {
            TaxTrueNameCaiji frm = new TaxTrueNameCaiji();
            frm.CompareCode = Model.CompareCode;
            frm.ApiUrl = Model.ApiUrl;
            // Gives the dialog a reference to this window so it can call SetTrueNameCaijiOk;
            // ShowDialog blocks until the dialog closes.
            frm.TicketInfoForm = this;
            frm.ShowDialog();
        }

        public void SetTrueNameCaijiOk(TaxTrueNameCaiji caijiFrm)
        {
            Model.CaijiImage = ResourceHelper.LoadBitmapSource("Registerd.png");
            Model.PhoneNo = caijiFrm.Phone;
            // After a successful capture, the button that launches the capture is hidden.
            Model.CaijiVisibility = Visibility.Collapsed;
        }

        private void Copy_Click(object sender, RoutedEventArgs e)
        {
            if (Model.CurrentTicket != null)
            {
                if (!string.IsNullOrEmpty(Model.CurrentTicket.TKT_ID))
                {
                    Clipboard.SetDataObject(Model.CurrentTicket.TKT_ID);
                }
            }
        }


        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            // Refreshes only when a page is already loaded.
            if ((Browser.Document != null) && (Browser.Source != null))
            {
                Browser.Refresh();
            }
        }

        private void YHSCX_Click(object sender, RoutedEventArgs e)
        {
            // A selected sub-ticket takes precedence over the current ticket, here and when
            // copying the tax number.
            ticket t = Model.SelectedSubTicket == null ? Model.CurrentTicket : Model.SelectedSubTicket;

            if (t == null)
            {
                Utils.AlertWarning("无企业信息");
                return;
            }
            // Analyze_URL receives null if BS_YHSCX_URL is not configured.
            string url = Model.Analyze_URL(SystemControl.Get("BS_YHSCX_URL", null), t);

            yihushi y = new yihushi();
            y.Title = "一户式查询：";
            if(string.IsNullOrEmpty(t.ENTERPRISE_ID))
            {
                y.Title += "无企业信息" ;
            }
            else
            {
                // The title shows the enterprise name plus ENTERPRISE_ID converted by
                // ConvertToTaxNo.
                y.Title += t.ENTERPRISE_NAME + " " + Model.ConvertToTaxNo(t.ENTERPRISE_ID);
            }
            y.Load(url);
            y.Show();
        }
        private void Start_Click(object sender, RoutedEventArgs e)
        {
        }

        private void End_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Copy_Tax_Click(object sender, RoutedEventArgs e)
        {
            var currentTicket = Model.SelectedSubTicket == null ? Model.CurrentTicket : Model.SelectedSubTicket;
            if (currentTicket == null)
            {
                return;
            }
            Clipboard.SetDataObject(Model.ConvertToTaxNo(currentTicket.ENTERPRISE_ID));
        }

        private void Window_StateChanged(object sender, EventArgs e)
        {
            if (WindowState == WindowState.Minimized)
            {
                this.Hide();
            }
            // Restoring the window brings it back into view and gives it focus.
            if (WindowState == WindowState.Maximized || WindowState == WindowState.Normal)
            {
                this.Show();
                this.Activate();
            }
        }

        private void Company_Select_Click(object sender, RoutedEventArgs e)
        {
            if (Model.CurrentTicket == null)
            {
                Utils.AlertWarning("没有票据信息");
                return;
            }
            // Both the ticket and its TicketVerify are required, because the picker is given the
            // verify CODE. Unlike the query buttons, this uses CurrentTicket and ignores any
            // selected sub-ticket.
            if (Model.CurrentTicket.TicketVerify == null)
            {
                Utils.AlertWarning("没有当前纳税人的身份信息");
                return;
            }
            CompanySelect frm = new CompanySelect(Model.CurrentTicket, Model.CurrentTicket.TicketVerify.CODE, Model.TicketList);
            // Setting Owner keeps the modal picker above this window.
            frm.Owner = this;
            frm.InfoWindow = this;
            frm.ShowDialog();
        }
    }
}
