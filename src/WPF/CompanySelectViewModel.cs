/*
 * Loads the companies for an sfzhm on a background worker and exposes them, plus a filtered view,
 * for binding. LoadCompany starts the worker unless it is already busy. DoWork queries BSService,
 * drops rows carrying a fixed value and companies already listed in existedCompanies.
 * RunWorkerCompleted then publishes the list to EnterpriseData and FilteredData on the starting
 * thread. Setting Filter rebuilds FilteredData. BSService and existedCompanies must be assigned
 * before LoadCompany is called.
 */
using BaiShuiSDK.Model;
using BaiShuiSDK.Request;
using BaiShuiSDK.Response;
using QueuingSystemSDK;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace CallClient.WPF
{
    public class CompanySelectViewModel : ViewModelBase
    {
        public BaishuiModel BSService;
        public List<string> existedCompanies { get; set; }

        public CompanySelectViewModel()
        {
            // Handlers are wired once here. The loader field initializer runs before this
            // constructor body, so loader is never null at this point.
            loader.DoWork += Loader_DoWork;
            loader.RunWorkerCompleted += Loader_RunWorkerCompleted;
        }

        public string Filter
        {
            get => GetValue(() => Filter);
            set
            {
                SetValue<string>(() => Filter, value);
                // Filtering happens only when Filter is set. Before data has loaded, the value is
                // just stored; when the list arrives, completion resets FilteredData to the full
                // list.
                if (EnterpriseData != null)
                {
                    // An empty or null filter shows the EnterpriseData collection itself, not a
                    // copy.
                    if (string.IsNullOrEmpty(value))
                    {
                        this.FilteredData = EnterpriseData;
                        return;
                    }
                    // Contains is an ordinal, case-sensitive match. For example, the filter "abc"
                    // matches the name "xabcx" but not "XABCX". Name and nsrsbh are tried first,
                    // then each entry of FirstPingYin and TotalPingYin.
                    var newData = EnterpriseData.ToList().FindAll(o =>
                     {
                         if (o.nsrmc != null && o.nsrmc.Contains(value))
                         {
                             return true;
                         }
                         if (o.nsrsbh != null && o.nsrsbh.Contains(value))
                         {
                             return true;
                         }
                         if (o.nsrmc_py != null)
                         {
                             if (o.nsrmc_py.FirstPingYin.Where(py => py.Contains(value)).Any())
                             {
                                 return true;
                             }
                             if (o.nsrmc_py.TotalPingYin.Where(py => py.Contains(value)).Any())
                             {
                                 return true;
                             }
                         }
                         return false;
                     });
                    // A new collection is assigned each time, so the bound list is replaced rather
                    // than updated in place.
                    this.FilteredData = new ObservableCollection<SmzJhxtGetBsyGlqyxx>(newData);
                }
            }
        }

        /// <summary>
        /// 工作线程执行结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Loader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Loading is cleared whatever the outcome. A failed load, or a null or non-list
            // result, leaves the previous data in place.
            if (e.Error == null && e.Result != null)
            {
                List<SmzJhxtGetBsyGlqyxx> datasource = e.Result as List<SmzJhxtGetBsyGlqyxx>;
                if (datasource != null)
                {
                    this.EnterpriseData = new ObservableCollection<SmzJhxtGetBsyGlqyxx>(datasource);
                    this.FilteredData = EnterpriseData;
                }
            }
            this.Loading = false;
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Loader_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null sfzhm skips the service call entirely.
            if (e.Argument != null)
            {
                var request = new SmzJhxtGetBsyGlqyxxRequest
                {
                    sfzhm = Convert.ToString(e.Argument)
                };
                // This runs on the worker thread. An exception here arrives as e.Error in the
                // completion handler instead of crashing the app.
                var response = BSService.SmzJhxtGetBsyGlqyxx(request);
                if (response.result != null && response.result.dataList != null)
                {
                    var dataList = response.result.dataList;
                    List<SmzJhxtGetBsyGlqyxx> datasource = new List<SmzJhxtGetBsyGlqyxx>();
                    foreach (var item in dataList)
                    {
                        // Rows whose nsrsbh or djxh equals this fixed value are never offered.
                        if (item.nsrsbh == "999999999999999999" || item.djxh == "999999999999999999")
                        {
                            continue;
                        }
                        // Companies are matched to existing sub-tickets by djxh. A null
                        // existedCompanies keeps every row.
                        if (this.existedCompanies == null || !this.existedCompanies.Contains(item.djxh))
                        {
                            datasource.Add(item);
                        }
                    }
                    // If the response result or its dataList is null, Result is never set.
                    e.Result = datasource;
                }
            }
        }


        public bool Loading
        {
            get => GetValue(() => Loading);
            set => SetValue(() => Loading, value);
        }

        /// <summary>
        /// 企业信息
        /// </summary>
        public ObservableCollection<SmzJhxtGetBsyGlqyxx> EnterpriseData
        {
            get => GetValue(() => EnterpriseData);
            set => SetValue(() => EnterpriseData, value);
        }

        public ObservableCollection<SmzJhxtGetBsyGlqyxx> FilteredData
        {
            get => GetValue(() => FilteredData);
            set => SetValue(() => FilteredData, value);
        }

        /// <summary>
        /// 后台加载企业数据的工作线程
        /// </summary>
        private BackgroundWorker loader = new BackgroundWorker();

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sfzhm">身份证号码</param>
        public void LoadCompany(string sfzhm)
        {
            // A call made while a load is running is ignored, not queued, so the second sfzhm is
            // dropped.
            if (!loader.IsBusy)
            {
                this.Loading = true;
                loader.RunWorkerAsync(sfzhm);
            }
        }
    }
}
