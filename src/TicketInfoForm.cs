/*
 * Looks up a ticket holder by queue code and shows their identity card, real-name collection
 * status and the companies linked to them. A caller sets CurrentTicket, CurrentWindow and
 * CurrentEmployee, then calls LoadInfo. LoadInfo shows the loading overlay and starts loadWorker.
 * On the worker thread, DoWork runs three BaishuiModel queries in a fixed order and puts the
 * results into a keyed dictionary. RunWorkerCompleted then fills the controls on the UI thread.
 * The handlers behind the buttons and grids read Card, ApiUrl and NsrxxList, which the completion
 * handler leaves behind, and open the child forms from them.
 */
using BaiShuiSDK.Model;
using BaiShuiSDK.Request;
using BaiShuiSDK.Response;
using QueuingSystemSDK;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CallClient
{

    /// <summary>
    /// 办税员基本信息窗口
    /// </summary>
    public partial class TicketInfoForm : Form
    {
        #region 动画设定
        //AnimateWindow的扩展方式   
        const int AW_HOR_POSITIVE = 0X00000001;//从左到右打开窗口， -->   
        const int AW_HOR_NEGATIVE = 0X00000002;//从右到左打开窗口， <--   
        const int AW_VER_POSITIVE = 0X00000004;//从上到下打开窗口，  
        const int AW_VER_NEGATIVE = 0X00000008;//从下到上打开窗口，   
        const int AW_CENTER = 0X00000010;//若使用了AW_HIDE标志，则使窗口向内重叠；若未使用AW_HIDE标志，则使窗口向外扩展。   
        const int AW_HIDE = 0X00010000;//隐藏窗口   
        const int AW_ACTIVE = 0X00020000;//激活窗口，在使用了AW_HIDE标志后不要使用这个标志   
        const int AW_SLIDE = 0X00040000;//使用滑动类型。缺省则为滚动动画类型。当使用AW_CENTER标志时，这个标志就被忽略。   
        const int AW_BLEND = 0X00080000;//使用淡入效果，只有当hWnd为顶层窗口的时候才可以使用此标志   

        [System.Runtime.InteropServices.DllImport("user32")]//声明API函数   
        private static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);
        #endregion

        /// <summary>
        /// Every query failure caught in loadWorker_DoWork is logged here, so a failed call leaves
        /// a trace even though the form still opens with empty data.
        /// </summary>
        private log4net.ILog logger = log4net.LogManager.GetLogger(typeof(TicketInfoForm));

        /// <summary>
        /// 当前用户身份信息
        /// </summary>
        public IDCard Card;

        /// <summary>
        /// 当前票
        /// </summary>
        public ticket CurrentTicket { get; internal set; }

        /// <summary>
        /// 纳税人auth的api
        /// </summary>
        public string ApiUrl = string.Empty;

        /// <summary>
        /// 票据查询ID
        /// </summary>
        public string CompareCode;

        /// <summary>
        /// 当前窗口
        /// </summary>
        public window CurrentWindow;

        /// <summary>
        /// 当前员工
        /// </summary>
        public employee CurrentEmployee;

        /// <summary>
        /// 纳税人登记表单
        /// </summary>
        public TaxPayerForm taxPayerForm;

        /// <summary>
        /// 消息推送表单
        /// </summary>
        public TaxMessageForm taxMessageForm;

        /// <summary>
        /// 税务消息推送默认字典
        /// </summary>
        public string TaxMessageDefault = string.Empty;

        /// <summary>
        /// 纳税人列表
        /// </summary>
        public List<SmzJhxtGetBdNsrxx> NsrxxList = null;

        /// <summary>
        /// Only builds the designer controls. Data arrives later through LoadInfo, and the Load
        /// handler finishes setting up the overlay.
        /// </summary>
        public TicketInfoForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TicketInfoForm_Load(object sender, EventArgs e)
        {
            //加载组件的默认属性
            PicLoading.Size = new Size(this.Width, this.Height);
            PicLoading.Location = new Point(0, 0);
            PicLoading.BackColor = Color.FromArgb(0,0,0,0);
            // Moving the overlay from panel to the form, and sizing it to the whole window, lets
            // BringToFront in LoadInfo put it above the panel and everything inside it.
            PicLoading.Parent = this;
            //加载默认加载中图片
            PicLoading.SizeMode = PictureBoxSizeMode.CenterImage;
            // CenterImage keeps the animation at its own size in the middle of the overlay instead
            // of stretching it across the window.
            PicLoading.Image = ResourceHelper.LoadResources("loading.gif");

            //隐藏控件
            NsrView.AutoGenerateColumns = false;
            // NsrView, its empty-list label and the registration button start hidden. The
            // completion handler toggles only LblNsrView, depending on whether the bound list is
            // empty.
            NsrView.Hide();
            LblNsrView.Hide();
            BtnTaxReg.Hide();
            // With AutoGenerateColumns off, binding a list of SmzJhxtGetBdNsrxx adds no column per
            // property. Only the six designer columns show, filled through their DataPropertyName.
            NoticeView.AutoGenerateColumns = false;

        }




        private void BtnClose_Click(object sender, EventArgs e)
        {
            // Hiding instead of closing keeps this instance alive, in the same way as
            // TicketInfoForm_FormClosing does.
            Hide();
        }


        /// <summary>
        /// 登记纳税人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTaxReg_Click(object sender, EventArgs e)
        {
            // The child form is created once and then reused; each opening hands it the current
            // ticket's card.
            if (taxPayerForm == null)
            {
                taxPayerForm = new TaxPayerForm();
            }
            taxPayerForm.Card = Card;
            taxPayerForm.ApiUrl = ApiUrl;
            // Centers the child over this window using outer sizes. For example, with this form at
            // Left 100, width 957, and a child 400 wide, the child's Left is 100 + (957 - 400) / 2
            // = 378.
            taxPayerForm.Location = new Point(this.Left + (this.Width - taxPayerForm.Width) / 2, this.Top + (this.Height - taxPayerForm.Height) / 2);
            taxPayerForm.Show();
            taxPayerForm.BringToFront();
        }

        private void panel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void BtnBSJL_Click(object sender, EventArgs e)
        {
            setActive(BtnBSJL);
        }

        /// <summary>
        /// Resets every tool strip item to gray on black, then paints the chosen one in the same
        /// blue as the flat buttons. The foreach casts each item to ToolStripButton, so any other
        /// kind of item added to ToolStrip would throw InvalidCastException here.
        /// </summary>
        private void setActive(ToolStripButton btn)
        {
            foreach (ToolStripButton b in ToolStrip.Items)
            {
                b.BackColor = Color.LightGray;
                b.ForeColor = Color.Black;
            }
            btn.BackColor = Color.FromArgb(78, 151, 225);
            btn.ForeColor = Color.White;
        }

        private void BtnNotice_Click(object sender, EventArgs e)
        {
            setActive(BtnNotice);
        }

        private void BtnYCXGZ_Click(object sender, EventArgs e)
        {
        }

        private void BtnYHSCX_Click(object sender, EventArgs e)
        {
            setActive(BtnYHSCX);
        }


        private void NsrView_SelectionChanged(object sender, EventArgs e)
        {
        }


        private void NsrView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, which has no bound item to read.
            if (e.RowIndex >= 0) //判断是否在表格数据行点击
            {
                DataGridViewColumn dgvColumn = NsrView.Columns[e.ColumnIndex];
                // Indexes 3 and 4 are the copy and SendMessage columns in the order the designer
                // adds them. Reordering the columns changes which action a click triggers.
                if (dgvColumn is DataGridViewButtonColumn && e.ColumnIndex == 3)
                {
                    // DataBoundItem is only an SmzJhxtGetBdNsrxx when the grid is bound to such
                    // items; otherwise this cast throws.
                    SmzJhxtGetBdNsrxx m = (SmzJhxtGetBdNsrxx)NsrView.Rows[e.RowIndex].DataBoundItem;
                    Clipboard.SetDataObject(m.nsrsbh);
                    MessageBox.Show("纳税人识别号：" + m.nsrsbh + ",已复制到剪贴板。", "提示");
                }
                else if (dgvColumn is DataGridViewButtonColumn && e.ColumnIndex == 4)
                {
                    DataGridViewRow dr = NsrView.Rows[e.RowIndex];
                    SmzJhxtGetBdNsrxx item = (SmzJhxtGetBdNsrxx)dr.DataBoundItem;

                    if (taxMessageForm == null)
                    {
                        // ApiUrl is passed only when the message form is first created. Later
                        // clicks reuse that instance with the URL it got then.
                        taxMessageForm = new TaxMessageForm();
                        taxMessageForm.ApiUrl = ApiUrl;
                    }


                    // Several records can share one nsrsbh in NsrxxList. Sorting by fsrq
                    // descending makes the first match the record with the highest fsrq, and its
                    // tsyjnr becomes the default message text.
                    var m = from x in NsrxxList
                            where x.nsrsbh == item.nsrsbh
                            orderby x.fsrq descending
                            select x;
                    // When no record matches, TaxMessageDefault keeps whatever text an earlier
                    // click left in the field.
                    if (m.Count() > 0)
                    {
                        TaxMessageDefault = m.ElementAt(0).tsyjnr;
                    }

                    taxMessageForm.TaxCode = item.nsrsbh;
                    taxMessageForm.CurrentEmployee = this.CurrentEmployee;
                    taxMessageForm.CurrentWindow = this.CurrentWindow;

                    taxMessageForm.Location = new Point(
                        this.Left + (this.Width - taxMessageForm.Width) / 2,
                        this.Top + (this.Height - taxMessageForm.Height) / 2);
                    taxMessageForm.Show();
                    // The message form gets the default text only after its tax code, employee and
                    // window are set and it has been shown.
                    taxMessageForm.LoadInfo(TaxMessageDefault);
                    taxMessageForm.BringToFront();
                }
            }
        }

        private void NsrView_Paint(object sender, PaintEventArgs e)
        {
            // Subtracting 1 keeps the right and bottom edges inside the control. For the 520×253
            // grid the border runs from (0,0) to (519,252), whereas a full-size rectangle would
            // lose those two edges to clipping.
            e.Graphics.DrawRectangle(Pens.LightGray, new Rectangle(0, 0, NsrView.Width - 1, NsrView.Height - 1));
        }


        private void Label_DoubleClick(object sender, EventArgs e)
        {
            // The sender must be a Label, or this cast throws. Empty text returns before anything
            // is copied or shown.
            Label l = (Label)sender;
            if (string.IsNullOrEmpty(l.Text)) return;
            Clipboard.SetDataObject(l.Text);
            MessageBox.Show("已复制:" + l.Text, "提示");
        }

        /// <summary>
        /// 加载信息
        /// </summary>
        /// <param name="comparecode"></param>
        public void LoadInfo(string comparecode)
        {
            //加载资料
            CompareCode = comparecode;
            //显示加载中数据图标
            PicLoading.Show();
            // BringToFront raises the overlay within the form's own children, so it covers the
            // panel while the data loads.
            PicLoading.BringToFront();
            // If a load is already running, no second load starts: when the running one completes
            // for another code, the new CompareCode is loaded.
            if (!loadWorker.IsBusy) loadWorker.RunWorkerAsync();
        }

        public void SetTrueNameCaijiOk(TaxTrueNameCaiji caijiFrm)
        {
            // Shows the same registered state that the completion handler shows for code "00": the
            // registered image and a hidden collect button.
            PicCaiji.BackgroundImage = ResourceHelper.LoadResources("Registerd.png");
            lblPhone.Text = caijiFrm.Phone;
            // CurrentTicket may not be set yet. Only when it is does the collected phone number
            // get copied into VERIFY_PHONE.
            if (CurrentTicket != null) CurrentTicket.VERIFY_PHONE = caijiFrm.Phone;
            BtnCaiji.Visible = false;
        }


        /// <summary>
        /// 下载办税员数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The URL is read again on every load and stored in the field, where the button
            // handlers later reuse it for their own requests.
            ApiUrl = SystemControl.Get("REALNAME_CHECK_API", null);
            //访问桥接api
            BaishuiModel m = new BaishuiModel(ApiUrl);
            //返回对象按键放入字典中
            Dictionary<string, Object> dict = new Dictionary<string, object>();
            //办税员信息
            SmzJhxtGetBsyxxByqhhmResponse response;
            //smzcjxx
            SmzJhxtGetSmzcjxxResponse rscjxx;
            //获取纳税人列表
            SmzJhxtGetBdNsrxxResponse nsr;

            #region 访问接口，捕获错误新建错误模型，如果不捕获会导致整个程序关闭失去响应
            // The calls run in order because the second and third take the ID number from the
            // first call's result.
            try
            {
                //1.1、获取办税人员信息
                SmzJhxtGetBsyxxByqhhmRequest rqqhhm = new SmzJhxtGetBsyxxByqhhmRequest();
                rqqhhm.qhhm = CompareCode;
                // The queue code is stored before the call, so the "qhhm" key exists even when the
                // call fails. The completion handler needs it to compare against CompareCode.
                dict.Add("qhhm", rqqhhm.qhhm);
                response = m.SmzJhxtGetBsyxxByqhhm(rqqhhm);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                // A fresh response stands in for a failed call so the "bsyxx" key is always
                // filled. The completion handler treats a missing result as "no holder found".
                response = new SmzJhxtGetBsyxxByqhhmResponse();
            }
            dict.Add("bsyxx", response);

            try
            {
                //1.2、获取办税人员实名采集信息
                SmzJhxtGetSmzcjxxRequest rqsjm = new SmzJhxtGetSmzcjxxRequest();
                // If the first call returned no result, reading sfzhm throws here. The catch below
                // then substitutes an empty response, and the third call goes the same way.
                rqsjm.sfzhm = response.result.sfzhm;
                rscjxx = m.SmzGetSmzcjxx(rqsjm);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                rscjxx = new SmzJhxtGetSmzcjxxResponse();
            }
            dict.Add("smzcjxx", rscjxx);

            try
            {
                //2、获取关联纳税人信息
                SmzJhxtGetBdNsrxxRequest rqbdnsr = new SmzJhxtGetBdNsrxxRequest();
                rqbdnsr.sfzhm = response.result.sfzhm;
                nsr = m.SmzJhxtGetBdNsrxx(rqbdnsr);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                nsr = new SmzJhxtGetBdNsrxxResponse();
            }
            dict.Add("nsrxx", nsr);
            #endregion

            // The keys "qhhm", "bsyxx", "smzcjxx" and "nsrxx" must match the ones read in
            // loadWorker_RunWorkerCompleted. A missing key there throws on the UI thread.
            e.Result = dict;

        }

        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //下载完成后刷新数据
            Dictionary<string, Object> dict = (Dictionary<string, object>)e.Result;
            // LoadInfo came for another code while this ran: that one is loaded instead.
            if ((string)dict["qhhm"] != CompareCode)
            {
                loadWorker.RunWorkerAsync();
                return;
            }
            SmzJhxtGetBsyxxByqhhmResponse bsy = (SmzJhxtGetBsyxxByqhhmResponse)dict["bsyxx"];
            SmzJhxtGetBdNsrxxResponse nsr = (SmzJhxtGetBdNsrxxResponse)dict["nsrxx"];
            SmzJhxtGetSmzcjxxResponse zsb = (SmzJhxtGetSmzcjxxResponse)dict["smzcjxx"];

            // Without holder data the window hides and reports the miss. No label, image or grid
            // is updated, so those controls keep the previous ticket's data.
            if (bsy.result == null)
            {
                Hide();
                MessageBox.Show("无法查询到匹配的办税员信息。", "提示");
                return;
            }
            //填充数据
            if (bsy.result != null)
            {
                Card = new IDCard();
                Card.Name = bsy.result.xm;
                // Code "1" maps to male and "2" to female. Any other code is shown exactly as it
                // was received.
                if (bsy.result.xb == "1")
                {
                    Card.Gender = "男";
                }
                else if (bsy.result.xb == "2")
                {
                    Card.Gender = "女";
                }
                else
                {
                    Card.Gender = bsy.result.xb;
                }
                Card.Nation = bsy.result.mz;
                Card.Code = bsy.result.sfzhm;
                Card.Address = bsy.result.zz;
                if (!string.IsNullOrEmpty(bsy.result.csrq))
                {
                    try
                    {
                        // A parsable date such as "1990-05-01" becomes "19900501". A string that
                        // cannot be parsed is ignored and leaves BirthDay as the new IDCard had
                        // it.
                        Card.BirthDay = Convert.ToDateTime(bsy.result.csrq).ToString("yyyyMMdd");
                    }
                    catch (Exception) { }
                }
                Card.Head = Card.GetImageFromBase64(bsy.result.sfzzmPic);
                // The card image is drawn onto the blank template only after every Card field
                // above has been filled.
                PicIdCard.Image = Card.GetCardImage(ResourceHelper.LoadResources("idcard.png"));
                PicFace.Image = Card.GetImageFromBase64(bsy.result.headPic);

                //获取实名采集信息
                if (zsb != null && zsb.result != null)
                {
                    lblPhone.Text = zsb.result.sjhm;
                    if (CurrentTicket != null) CurrentTicket.VERIFY_PHONE = zsb.result.sjhm;
                    LblNote.Text = zsb.result.bz;

                    // Code "00" shows the registered image and hides the collect button. Any other
                    // code shows the unregistered image and offers collection.
                    if (zsb.result.code == "00")
                    {
                        PicCaiji.BackgroundImage = ResourceHelper.LoadResources("Registerd.png");
                        BtnCaiji.Visible = false;
                    }
                    else
                    {
                        PicCaiji.BackgroundImage = ResourceHelper.LoadResources("UnRegisterd.png");
                        BtnCaiji.Visible = true;
                    }
                }
                PicCaiji.BackgroundImageLayout = ImageLayout.Zoom;

                lblName.Text = Card.Name;

            }

            //补充获取办理数据
            if ( nsr.result != null)
            {
                Dictionary<string, SmzJhxtGetBdNsrxx> dictNsr = new Dictionary<string, SmzJhxtGetBdNsrxx>();
                // A null list becomes empty, so the loop, the count and the empty-list label all
                // still work.
                if (nsr.result.dataList == null) nsr.result.dataList = new List<SmzJhxtGetBdNsrxx>();
                // 添加企业清单信息
                NsrxxList = nsr.result.dataList;
                foreach (SmzJhxtGetBdNsrxx n in nsr.result.dataList)
                {
                    // A company is marked "√" when its djxh also appears in the holder's own
                    // datalist.
                    if (bsy.result.datalist != null && bsy.result.datalist.Where((o => o.djxh == n.djxh)).Count() > 0)
                    {
                        n.bcbl = "√";
                    }
                    // Only the first record for each nsrsbh is kept. Later duplicates are dropped,
                    // even if they carry a "√".
                    if (!dictNsr.ContainsKey(n.nsrsbh)) dictNsr.Add(n.nsrsbh, n);
                }

                //把列表数据转成新列表对象，然后再排序重新赋值
                var lst = dictNsr.Values.ToList().OrderByDescending (o=>o.bcbl ).ToList();
                BindingList<SmzJhxtGetBdNsrxx> newSource = new BindingList<SmzJhxtGetBdNsrxx>();
                int i = 1;
                foreach (SmzJhxtGetBdNsrxx item in lst)
                {
                    // Numbers are assigned after sorting, so the Index column reads 1, 2, 3… down
                    // the displayed order.
                    item.index = i++;
                    newSource.Add(item);
                }
                if (newSource.Count == 0)
                {
                    LblNsrView.Show();
                }
                else LblNsrView.Hide();
                NoticeView.DataSource = newSource;
                //加载预警标识
                int banli = 0;
                foreach (DataGridViewRow dgvrow in NoticeView.Rows)
                {
                    SmzJhxtGetBdNsrxx n = (SmzJhxtGetBdNsrxx)dgvrow.DataBoundItem;
                    // Cell 1 is the status image column. Zoom fits the warning icons to the
                    // 50-pixel cell.
                    DataGridViewImageCell image = (DataGridViewImageCell)dgvrow.Cells[1];
                    image.ImageLayout = DataGridViewImageCellLayout.Zoom;
                    // banli counts the rows marked "√" (handled today). For example, with 2 marked
                    // rows among 5 unique companies the button reads "关联企业(2/5)".
                    if (n.bcbl == "√") banli++;
                    if (n.tsyjbz == "0" || string.IsNullOrEmpty(n.tsyjbz))
                    {
                        // A 1×1 bitmap stands in for no icon. A null value would make the image
                        // column draw its default missing-image picture.
                        image.Value = new Bitmap(1, 1);
                        continue;
                    }
                    if (n.tsyjbz == "1")
                    {
                        dgvrow.DefaultCellStyle.BackColor = Color.Yellow;
                        image.Value = ResourceHelper.LoadResources("ok.png");
                        continue;
                    }
                    if (n.tsyjbz == "2")
                    {
                        dgvrow.DefaultCellStyle.BackColor = Color.Red;
                        dgvrow.DefaultCellStyle.ForeColor = Color.White;
                        image.Value = ResourceHelper.LoadResources("danger.png");
                        continue;
                    }
                }
                // Binding selects the first row; clearing that selection leaves no row
                // highlighted.
                NoticeView.ClearSelection();
                NoticeView.Refresh();
                //显示数量
                BtnNotice.Text = string.Format("关联企业({0}/{1})", banli, newSource.Count);
                setActive(BtnNotice);
            }
            // The overlay is hidden only when holder data was found. The early return above leaves
            // it up while the window is hidden.
            PicLoading.Hide();
            Refresh();
        }

        private void NoticeView_SelectionChanged(object sender, EventArgs e)
        {
            // Clearing on every change means no row ever shows as selected. The double-click copy
            // still works because it reads e.RowIndex, not the selection.
            NoticeView.ClearSelection();
        }

        private void TicketInfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user only hides the window, so the same instance serves the next
            // ticket. It is really closed only on an application exit or a Windows shutdown.
            if (e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown)
            {
                Hide();
                e.Cancel = true;
            }
        }

        private void BtnCaiji_Click(object sender, EventArgs e)
        {
            // The dialog is modal and receives this form, so it can reach this instance while the
            // user collects the real-name data.
            TaxTrueNameCaiji frm = new TaxTrueNameCaiji();
            frm.CompareCode = CompareCode;
            frm.ApiUrl = ApiUrl;
            frm.TicketInfoForm = this;
            frm.ShowDialog();
        }

        private void BtnTjYcxgz_Click(object sender, EventArgs e)
        {
            try
            {
                // Card and CurrentEmployee must be set before this runs. A null in either throws
                // into the catch, and the exception message is shown to the user.
                BaishuiModel m = new BaishuiModel(ApiUrl);
                SmzJhxtSaveYcxgzRequest ycxgz = new SmzJhxtSaveYcxgzRequest();
                ycxgz.xm = Card.Name;
                ycxgz.sfzhm = Card.Code;
                ycxgz.gznr = TxtYcxgz.Text;
                ycxgz.czyxm = CurrentEmployee.NAME;
                ycxgz.czydm = CurrentEmployee.ID;
                SmzJhxtSaveYcxgzResponse rs = m.SmzJhxtSaveYcxgz(ycxgz);
                // A successful save shows nothing. Any code other than "00" shows the server's
                // message.
                if (rs.result.code != "00")
                {
                    MessageBox.Show(rs.result.mess, "提示");
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "提示");
            }
        }
        /// <summary>
        /// 复制数据相关功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoticeView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 3 here is NoticeNsrsbh, which is bound to nsrsbh. The text-column check keeps
            // double clicks on other columns from copying.
            if (e.RowIndex >= 0 && NoticeView.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn && e.ColumnIndex == 3)
            {
                SmzJhxtGetBdNsrxx m = (SmzJhxtGetBdNsrxx)NoticeView.Rows[e.RowIndex].DataBoundItem;
                Clipboard.SetDataObject(m.nsrsbh);
                MessageBox.Show("纳税人识别号：" + m.nsrsbh + ",已复制到剪贴板。", "提示");
            }
        }

        /// <summary>
        /// 按纳税人识别号比较纳税人
        /// </summary>
        public class SmzJhxtGetBdNsrxxComparer : IEqualityComparer<SmzJhxtGetBdNsrxx>
        {
            /// <summary>
            /// Two items are equal when their nsrsbh strings match, including when both are null.
            /// Null items are equal only to each other.
            /// </summary>
            public bool Equals(SmzJhxtGetBdNsrxx x, SmzJhxtGetBdNsrxx y)
            {
                if (ReferenceEquals(x, y)) return true;
                if (x == null || y == null) return false;
                return x.nsrsbh == y.nsrsbh;
            }

            public int GetHashCode(SmzJhxtGetBdNsrxx item)
            {
                if (item == null) return 0;
                // Equal items always hash alike: the hash comes from the same nsrsbh, and a null
                // item or a null nsrsbh gives 0.
                return item.nsrsbh != null ? item.nsrsbh.GetHashCode() : 0;
            }
        }
    }
}
