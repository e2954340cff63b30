/*
 * A dialog that lists the companies returned for the given sfzhm and attaches the chosen ones to
 * the current ticket. The constructor builds a CompanySelectViewModel that shares this window's
 * BSService. It also passes in the ENTERPRISE_ID values of the existing sub-tickets so those
 * companies are left out. Loading starts when the window raises Loaded. On confirm, the selected
 * rows are saved through BSService; if that succeeds, each row becomes a linked ticket that is
 * appended to InfoWindow's list.
 */
using QueuingSystemSDK;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace CallClient.WPF
{
    public partial class CompanySelect: Window
    {
        public string sfzhm { get; set; }
        public string tkt_uid { get; set; }
        public CompanySelectViewModel Model;
        /// <summary>
        /// A service client built from the REALNAME_CHECK_API setting. It is handed to the view
        /// model, so loading and saving go through the same client.
        /// </summary>
        public BaiShuiSDK.Model.BaishuiModel BSService = new BaiShuiSDK.Model.BaishuiModel(SystemControl.Get("REALNAME_CHECK_API", null));
        /// <summary>
        /// Optional. When it is null, the linked tickets are still created but are not added to any
        /// list.
        /// </summary>
        public TaxerInfo InfoWindow;
        public List<BaiShuiSDK.Request.SmzJhxtSaveBlnsr> EnterprisesSelected;
        public CompanySelect(ticket currentTicket, string _sfzhm, ObservableCollection<ticket> subticket)
        {
            this.sfzhm = _sfzhm;
            this.tkt_uid = Convert.ToString(currentTicket.UID);
            InitializeComponent();
            Model = new CompanySelectViewModel();
            Model.BSService = BSService;
            this.CurrentTicket = currentTicket;
            this.SubTickets = subticket;
            if (subticket != null)
            {
                // Holds the ENTERPRISE_ID of every sub-ticket. The view model compares these
                // values with each company's djxh to hide companies that are already linked.
                Model.existedCompanies = (from o in subticket
                                         select o.ENTERPRISE_ID).ToList();
            }
            this.DataContext = Model;
            this.Loaded += CompanySelect_Loaded;
        }
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompanySelect_Loaded(object sender, RoutedEventArgs e)
        {
            //初始化加载
            Model.LoadCompany(this.sfzhm);
        }

        public ticket CurrentTicket { get; set; }
        public ObservableCollection<ticket> SubTickets { get; set; }

        private void ListView_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
        }

        private void Company_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void Company_Select_Click(object sender, RoutedEventArgs e)
        {
            // The result is set to true before the save runs. It stays true on the warning return
            // and on the catch path.
            this.DialogResult = true;
            try
            {
                EnterprisesSelected = new List<BaiShuiSDK.Request.SmzJhxtSaveBlnsr>();
                // Walks the full EnterpriseData, not FilteredData, so rows that were selected and
                // then hidden by the filter are still saved.
                foreach (BaiShuiSDK.Response.SmzJhxtGetBsyGlqyxx enterprise in this.Model.EnterpriseData)
                {
                    if (enterprise.IsSelected)
                    {
                        BaiShuiSDK.Request.SmzJhxtSaveBlnsr item = new BaiShuiSDK.Request.SmzJhxtSaveBlnsr
                        {
                            djxh = enterprise.djxh,
                            nsrmc = enterprise.nsrmc,
                            nsrsbh = enterprise.nsrsbh
                        };
                        EnterprisesSelected.Add(item);
                    }
                }
                if (EnterprisesSelected != null && EnterprisesSelected.Count > 0)
                {
                    BaiShuiSDK.Request.SmzJhxtSaveBlnsrRequest request = new BaiShuiSDK.Request.SmzJhxtSaveBlnsrRequest()
                    {
                        tkt_uid = tkt_uid,
                        datalist = EnterprisesSelected
                    };
                    var response = this.BSService.SmzJhxtSaveBlnsr(request);
                    // A null result counts as success. Any code other than "00" shows the message
                    // and returns before any ticket is created.
                    if (response.result != null && response.result.code != "00")
                    {
                        WPF.Utils.AlertWarning(response.result.mess);
                        return;
                    }

                    // Sets the numbering of the new linked tickets. With no sub-ticket collection
                    // it starts at 0. With 2 existing sub-tickets it starts at 3 and rises by one
                    // per company, giving 3, 4, and so on.
                    int seq = SubTickets == null ? 0 : SubTickets.Count + 1;
                    foreach (var item in this.EnterprisesSelected)
                    {
                        ticket ticket = TicketControl.CreateLinkTicket(CurrentTicket, seq,item.djxh);
                        if (item != null)
                        {
                            ticket.ENTERPRISE_NAME = item.nsrmc;
                        }
                        seq++;
                        if (this.InfoWindow != null)
                        {
                            this.InfoWindow.Model.TicketList.Add(ticket);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is shown here, and the window still closes below.
                Utils.AlertError(ex.Message);
            }
            this.Close();
        }
    }
}
