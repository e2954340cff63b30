using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QueuingSystemSDK;

namespace CallClient
{
    public class HistoryForm : Form
    {
        public HistoryForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否显示所有
        /// </summary>
        public Boolean ShowAll { get; internal set; }

        private List<ticket> List, List_NotDone, List_NoRank;

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (ShowAll == true)
            {
                // ShowAll lists today's status-5 tickets with no employee or window filter.
                List = ticket.GetList("CONVERT(varchar(100),TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23) AND STATUS IN(5) ORDER BY STATUS, TKT_ID", 0, true);
            }
            else
            {
                // 已过号的票，之前没有被处理过的也显示

                int _showall = SystemControl.Get("SHOW_WAITING_IN_HIS", 1);

                String _STATUS = "0,2,6";

                // SHOW_WAITING_IN_HIS defaults to 1. Any other value narrows the unassigned
                // tickets to status 6 only.
                if (_showall != 1)
                {
                    _STATUS = "6";
                }

                // Today's tickets owned by this employee, plus unassigned tickets whose business
                // is served by this window and whose status is in _STATUS.
                List = ticket.GetList("CONVERT(varchar(100),TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23) AND (EMP_UID = " + CurrentEmployee.UID.ToString() + " " + " OR( EMP_UID is null AND BIZ_UID IN( SELECT BIZ_UID FROM window_business where WIN_UID = " + CurrentWindow.UID.ToString() + " ) AND STATUS IN(" + _STATUS + ") ) ) ORDER BY STATUS, TKT_ID", 0, true);

                //取暂停、办理中的排在顶部
                List_NotDone = ticket.GetList("CONVERT(varchar(100),TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23) AND (EMP_UID = " + CurrentEmployee.UID.ToString() + " " + " OR( EMP_UID is null AND BIZ_UID IN( SELECT BIZ_UID FROM window_business where WIN_UID = " + CurrentWindow.UID.ToString() + " ) AND STATUS IN(3,4) ) ) ORDER BY STATUS, TKT_ID", 0, true);

                //添加完成未评价的
                List_NoRank = ticket.GetList("CONVERT(varchar(100),TKT_DATE, 23) = CONVERT(varchar(100), GETDATE(), 23) AND (EMP_UID = " + CurrentEmployee.UID.ToString() + " " + " OR( EMP_UID is null AND BIZ_UID IN( SELECT BIZ_UID FROM window_business where WIN_UID = " + CurrentWindow.UID.ToString() + " ) AND RANK IN(0) AND STATUS IN(5) ) ) ORDER BY STATUS, TKT_ID", 0, true);
            }

            // 加载关联的办理业务对象
            if (List == null) return;
            try
            {
                // Any exception ends this loop, and items after it keep biz and TicketVerify
                // unset.
                foreach (ticket item in List)
                {
                    item.biz = new business(item.BIZ_UID.Value);
                    item.TicketVerify = new ticket_verify(item.UID.Value);
                }
            }
            catch (Exception) { }
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            List<ticket> _list = List;
            // Searching only filters the loaded List in memory. The search button just reloads,
            // and the filter is applied here.
            if (!string.IsNullOrEmpty(TxtBoxSearch.Text))
            {
                _list = Filter(TxtBoxSearch.Text);
            }

            // Filter never returns null, so this only happens with no search text and no data. The
            // grid then keeps its previous rows.
            if (_list == null) return;

            DataView.DataSource = _list;

            DataView.ClearSelection(); //加载数据后，清空选中

            //保持滚动条的位置
            try
            {
                // After a refresh the saved row index can be past the new row count, and the
                // setter then throws. The catch keeps the form usable.
                DataView.FirstDisplayedScrollingRowIndex = VerticalScrollIndex;
                DataView.HorizontalScrollingOffset = HorizontalOffset;
            }
            catch (Exception) { }

            int _showHistory = SystemControl.Get("CALL_IN_HISTORY", 0);
            foreach (DataGridViewRow item in DataView.Rows)
            {
                ticket it = (ticket)item.DataBoundItem;
                // Index 6 is the Operate link column, the seventh in the designer's AddRange.
                // Reordering the columns breaks this cast and the one in DataView_CellClick.
                DataGridViewLinkCell cell = (DataGridViewLinkCell)(item.Cells[6]);

                if (ShowAll == true)
                {
                    if (it.STATUS == (int)QueuingSystemSDK.TicketStatus.已办结)
                    {
                        cell.Value = "继续办理";
                    }
                    else
                    {
                        cell.Value = "";
                    }
                }
                else
                {
                    if (it.STATUS == (int)QueuingSystemSDK.TicketStatus.已过号 || it.STATUS == (int)QueuingSystemSDK.TicketStatus.已暂停)
                    {
                        cell.Value = "重新呼叫";
                    }
                    else if (it.STATUS == (int)QueuingSystemSDK.TicketStatus.已取号 || it.STATUS == (int)QueuingSystemSDK.TicketStatus.已改号)
                    {
                        // A waiting ticket that was never started gets no call link unless
                        // CALL_IN_HISTORY is 1.
                        if (it.START_TIME == null && _showHistory != 1)
                        {
                            cell.Value = "";
                        }
                        else
                        {
                            cell.Value = "立即呼叫";
                        }
                    }
                    else if (it.STATUS == (int)QueuingSystemSDK.TicketStatus.已办结 && it.RANK == 0)
                    {
                        cell.Value = "重新评价";
                    }
                    else
                    {
                        cell.Value = "";
                    }
                }
            }

            //如果只显示已办结，加载一次就全部显示出来，不用重复更新
            if (ShowAll == true)
            {
                // In ShowAll mode the list is loaded once. Stopping the timer ends the 5-second
                // reloads.
                Timer.Stop();
            }
        }

        /// <summary>
        /// //页面间隙更新呼叫记录的内容
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // RunWorkerAsync throws while the worker is busy, so a tick that lands during a load
            // is skipped.
            if (!BackgroundWorker.IsBusy)
            {
                BackgroundWorker.RunWorkerAsync();
            }
        }

        public MainForm ParentWindow;

        public void LoadData()
        {
            // The worker is started only for a logged-in employee with a nonzero UID.
            if (CurrentEmployee != null && CurrentEmployee.UID != 0) //当前没有登录，HistoryForm也没有释放
            {
                if (!BackgroundWorker.IsBusy)
                {
                    BackgroundWorker.RunWorkerAsync();
                }
            }
        }

        private void HistoryForm_Load(object sender, EventArgs e)
        {
            // Only the designer columns are shown, bound by DataPropertyName. Operate has no
            // binding, and its text is set per row.
            this.DataView.AutoGenerateColumns = false;

            this.DataView.ClearSelection();
            
            this.LoadData();

            this.BringToFront();  //主窗体置前

            this.Timer.Start();
        }

        private int VerticalScrollIndex, HorizontalOffset;

        /// <summary>
        /// 处理用户点击下一页后，页面会被重新加载到第一行的问题
        /// </summary>
        private void DataView_Scroll(object sender, ScrollEventArgs e)
        {
            // The offsets are kept so a reload can restore the view instead of jumping to the
            // first row.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                VerticalScrollIndex = e.NewValue;
            else if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                HorizontalOffset = e.NewValue;
        }

        #region // 呼叫的事件处理

        private void DataView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            if (DataView.Columns[e.ColumnIndex] is DataGridViewLinkColumn)
            {
                DataGridViewRow _dgv_row = DataView.Rows[e.RowIndex];
                ticket _item = (ticket)_dgv_row.DataBoundItem;
                if (_item == null)
                    return;

                DataGridViewCell cell = _dgv_row.Cells[6];
                // An empty link text means the row has no action, so the click is ignored.
                if (Convert.ToString(cell.Value) == String.Empty)
                {
                    return;
                }

                // The action is chosen by the link text set in RunWorkerCompleted, so these
                // strings must match those exactly.
                if (Convert.ToString(cell.Value) == "重新评价")
                {
                    if (WPF.Utils.Confirm("确定要重新评价【" + _item.TKT_ID + "】吗？", "确认") == System.Windows.MessageBoxResult.Yes)
                    {
                        #region // 重新评价
                        // The ticket is read again because the grid can be up to one timer
                        // interval (5000 ms) old. The status checks below rely on the fresh copy.
                        _item = TicketControl.GetTicket(_item.UID.Value);
                        if (_item == null) return;

                        MainForm _f = ParentWindow;

                        if (_f != null)
                        {
                            if (_f.CurrentTicket != null)
                            {
                                WPF.Utils.Warn("有正在处理的票号，请先结束后再重新评价此号。");

                                return;
                            }

                            _item.biz = new business(_item.BIZ_UID.Value);

                            _item.TicketVerify = new ticket_verify(_item.UID.Value);

                            _f.CurrentTicket = _item;

                            _f.BtnRank_Click("RERANK", null);

                            // The ticket now belongs to the parent form, so this form closes.
                            Close();
                        }
                        #endregion
                    }
                }
                else //呼叫
                {
                    if (WPF.Utils.Confirm("确定要呼叫【" + _item.TKT_ID + "】吗？", "确认") == System.Windows.MessageBoxResult.Yes)
                    {
                        #region // 呼叫
                        _item = TicketControl.GetTicket(_item.UID.Value);
                        if (_item == null) return;

                        MainForm _f = ParentWindow;

                        if (_f != null)
                        {
                            if (_f.CurrentTicket != null)
                            {
                                WPF.Utils.Warn("有正在处理的票号，请先结束后再呼叫此号。");

                                return;
                            }

                            // This check comes before the business constructor, which needs
                            // BIZ_UID.Value.
                            if (!_item.BIZ_UID.HasValue)
                            {
                                WPF.Utils.Warn("此票号的业务数据有误，暂不能呼叫。");

                                return;
                            }

                            _item.biz = new business(_item.BIZ_UID.Value);

                            _item.TicketVerify = new ticket_verify(_item.UID.Value);

                            // Its status may have changed since the grid was filled, so a ticket
                            // that is now in progress is refused and the form closes.
                            if (_item.STATUS == (int)QueuingSystemSDK.TicketStatus.办理中 || _item.STATUS == (int)QueuingSystemSDK.TicketStatus.办理暂停)
                            {
                                WPF.Utils.Warn("不可重复呼叫，此票号正在办理中！");

                                Close();

                                return;
                            }

                            _f.CurrentTicket = _item;

                            // 恢复办理
                            if (Convert.ToString(cell.Value) == "继续办理")
                            {
                                // RESUME is set before the calls that follow. Resuming runs both
                                // Call and Start, in that order.
                                _f.RESUME_STRING = "RESUME";
                                _f.BtnCall_Click("RESUME", null);
                                _f.BtnStart_Click("RESUME", null);
                            }
                            else
                            {
                                _f.BtnCall_Click("RECALL", null);
                            }

                            Close();
                        }
                        #endregion
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Plain case-sensitive substring match on ticket number, name or ID number. Empty words
        /// return List itself, not a copy, and a null List gives an empty list.
        /// </summary>
        public List<ticket> Filter(String words)
        {
            if (List == null)
            {
                return new List<ticket>();
            }
            if (String.IsNullOrEmpty(words))
            {
                return List;
            }
            return List.FindAll(item =>
            {
                if (item.TKT_ID != null && item.TKT_ID.Contains(words))
                {
                    return true;
                }
                if (item.VERIFY_NAME != null && item.VERIFY_NAME.Contains(words))
                {
                    return true;
                }
                if (item.VERIFY_ID != null && item.VERIFY_ID.Contains(words))
                {
                    return true;
                }
                return false;
            });
        }
        private void TxtBoxSearch_TextChanged(object sender, EventArgs e)
        {

        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            TxtBoxSearch.Text = "";
            LoadData();
        }
        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer Timer;
        private System.ComponentModel.BackgroundWorker BackgroundWorker;
        private System.Windows.Forms.DataGridView DataView;
        private System.Windows.Forms.DataGridViewTextBoxColumn TicketID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TicketDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TicketStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn WaitingTimes;
        private System.Windows.Forms.DataGridViewTextBoxColumn TicketStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn TicketEnd;
        private System.Windows.Forms.DataGridViewLinkColumn Operate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox TxtBoxSearch;
        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnClear;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnClear = new System.Windows.Forms.Button();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtBoxSearch = new System.Windows.Forms.TextBox();
            this.DataView = new System.Windows.Forms.DataGridView();
            this.TicketID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TicketDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TicketStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WaitingTimes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TicketStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TicketEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Timer = new System.Windows.Forms.Timer(this.components);
            this.BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.DataView);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 32);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(811, 458);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BtnClear);
            this.panel2.Controls.Add(this.BtnSearch);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.TxtBoxSearch);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(809, 35);
            this.panel2.TabIndex = 4;
            // 
            // BtnClear
            // 
            this.BtnClear.Location = new System.Drawing.Point(513, 3);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.Size = new System.Drawing.Size(75, 29);
            this.BtnClear.TabIndex = 4;
            this.BtnClear.Text = "清空";
            this.BtnClear.UseVisualStyleBackColor = true;
            this.BtnClear.Click += new System.EventHandler(this.BtnClear_Click);
            // 
            // BtnSearch
            // 
            this.BtnSearch.Location = new System.Drawing.Point(432, 3);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(75, 29);
            this.BtnSearch.TabIndex = 3;
            this.BtnSearch.Text = "检索";
            this.BtnSearch.UseVisualStyleBackColor = true;
            this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "票号/姓名/身份证号";
            // 
            // TxtBoxSearch
            // 
            this.TxtBoxSearch.Location = new System.Drawing.Point(143, 5);
            this.TxtBoxSearch.Name = "TxtBoxSearch";
            this.TxtBoxSearch.Size = new System.Drawing.Size(283, 25);
            this.TxtBoxSearch.TabIndex = 1;
            this.TxtBoxSearch.TextChanged += new System.EventHandler(this.TxtBoxSearch_TextChanged);
            // 
            // DataView
            // 
            this.DataView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DataView.BackgroundColor = System.Drawing.Color.White;
            this.DataView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DataView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.DataView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataView.ColumnHeadersHeight = 36;
            this.DataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TicketID,
            this.TicketDate,
            this.TicketStatus,
            this.WaitingTimes,
            this.TicketStart,
            this.TicketEnd,
            this.Operate});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataView.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DataView.GridColor = System.Drawing.Color.LightGray;
            this.DataView.Location = new System.Drawing.Point(1, 40);
            this.DataView.Margin = new System.Windows.Forms.Padding(1);
            this.DataView.MultiSelect = false;
            this.DataView.Name = "DataView";
            this.DataView.ReadOnly = true;
            this.DataView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DataView.RowHeadersVisible = false;
            this.DataView.RowTemplate.Height = 36;
            this.DataView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DataView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataView.Size = new System.Drawing.Size(809, 417);
            this.DataView.TabIndex = 3;
            this.DataView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataView_CellClick);
            this.DataView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataView_Scroll);
            // 
            // TicketID
            // 
            this.TicketID.DataPropertyName = "TKT_ID";
            this.TicketID.HeaderText = "票号";
            this.TicketID.Name = "TicketID";
            this.TicketID.ReadOnly = true;
            // 
            // TicketDate
            // 
            this.TicketDate.DataPropertyName = "TKT_TIME";
            this.TicketDate.HeaderText = "取号时间";
            this.TicketDate.Name = "TicketDate";
            this.TicketDate.ReadOnly = true;
            // 
            // TicketStatus
            // 
            this.TicketStatus.DataPropertyName = "STATUS_STRING";
            this.TicketStatus.HeaderText = "状态";
            this.TicketStatus.Name = "TicketStatus";
            this.TicketStatus.ReadOnly = true;
            // 
            // WaitingTimes
            // 
            this.WaitingTimes.DataPropertyName = "WAITING_TIME";
            this.WaitingTimes.HeaderText = "等候时长";
            this.WaitingTimes.Name = "WaitingTimes";
            this.WaitingTimes.ReadOnly = true;
            // 
            // TicketStart
            // 
            this.TicketStart.DataPropertyName = "START_TIME_STRING";
            this.TicketStart.HeaderText = "办理开始时间";
            this.TicketStart.Name = "TicketStart";
            this.TicketStart.ReadOnly = true;
            // 
            // TicketEnd
            // 
            this.TicketEnd.DataPropertyName = "END_TIME_STRING";
            this.TicketEnd.HeaderText = "办理结束时间";
            this.TicketEnd.Name = "TicketEnd";
            this.TicketEnd.ReadOnly = true;
            // 
            // Operate
            // 
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(194)))), ((int)(((byte)(85)))));
            this.Operate.DefaultCellStyle = dataGridViewCellStyle4;
            this.Operate.HeaderText = "操作";
            this.Operate.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(194)))), ((int)(((byte)(85)))));
            this.Operate.Name = "Operate";
            this.Operate.ReadOnly = true;
            this.Operate.Text = "重新呼叫";
            this.Operate.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(7)))), ((int)(((byte)(194)))), ((int)(((byte)(85)))));
            // 
            // Timer
            // 
            this.Timer.Interval = 5000;
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // BackgroundWorker
            // 
            this.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_DoWork);
            this.BackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker_RunWorkerCompleted);
            // 
            // HistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 490);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "HistoryForm";
            this.Text = "叫号记录";
            this.Load += new System.EventHandler(this.HistoryForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Both must be set before LoadData, because the queries read their UID.
        /// </summary>
        public employee CurrentEmployee;
        public window CurrentWindow;
    }
}
