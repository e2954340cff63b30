/*
 * Checks which tickets HistoryForm's grid lists, and what link text each row gets, against a fresh
 * database seeded with one window, two businesses (only the first linked to the window), one
 * employee and ten tickets. The form is opened for that employee and window. Links flattens the
 * grid into "id:text" pairs so one string comparison covers both row order and link text. Between
 * reloads the test changes two settings, and Reload forces a new binding so the assertions never
 * read the rows from before the change.
 */
using QueuingSystemSDK;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CallClient.Tests
{
    public class HistoryFormTests
    {
        /// <summary>
        /// Each row's bound item must be a ticket or the cast throws, and a seventh cell with no
        /// value leaves nothing after the colon, as in "A007:".
        /// </summary>
        private static string Links(HistoryForm form)
        {
            var grid = Ui.Field<DataGridView>(form, "DataView");
            return string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => ((ticket)r.DataBoundItem).TKT_ID + ":" + r.Cells[6].Value));
        }

        private static void Reload(HistoryForm form)
        {
            var grid = Ui.Field<DataGridView>(form, "DataView");
            // A load the form's timer started before the settings changed finishes first.
            Ui.Pump(() => !Ui.Field<System.ComponentModel.BackgroundWorker>(form, "BackgroundWorker").IsBusy);
            // Clearing the binding is what makes the following Pump wait for the search's own
            // result; otherwise the old DataSource would satisfy the condition at once.
            grid.DataSource = null;
            Ui.Field<Button>(form, "BtnSearch").PerformClick();
            Ui.Pump(() => grid.DataSource != null);
        }

        [Fact]
        public void ListsTodaysTicketsOfTheEmployeeAndWindowWithTheirLinks()
        {
            Ui.Start();
            TestDb.Fresh();
            TestDb.Exec("INSERT INTO window (NAME) VALUES ('1号窗口'); INSERT INTO business (NAME) VALUES ('发票'), ('登记');"
                + "INSERT INTO window_business (WIN_UID, BIZ_UID) VALUES (1, 1); INSERT INTO employee (USERNAME, NAME) VALUES ('zs', '张三');");
            // A single captured time puts every ticket except A000 on today; A000 was taken
            // yesterday and is expected to be absent.
            DateTime now = DateTime.Now;
            // (ticket, status, employee, business, started, rank, taken)
            var rows = new object[][]
            {
                new object[] { "A001", 6, 1, 1, null, 0, now },     // 已过号, the employee's
                new object[] { "A002", 1, 1, 1, null, 0, now },     // 已暂停
                new object[] { "A003", 0, null, 1, null, 0, now },  // waiting, never called
                new object[] { "A004", 2, null, 1, now, 0, now },   // 已改号, called before
                new object[] { "A005", 5, 1, 1, now, 0, now },      // 已办结, not rated
                new object[] { "A006", 5, 1, 1, now, 12, now },     // 已办结, rated
                new object[] { "A007", 4, 1, 1, now, 0, now },      // 办理中
                new object[] { "B001", 0, null, 2, null, 0, now },  // another window's business
                new object[] { "C001", 6, 2, 1, null, 0, now },     // another employee's
                new object[] { "A000", 6, 1, 1, null, 0, now.AddDays(-1) },
            };
            foreach (var r in rows)
            {
                TestDb.Exec("INSERT INTO ticket (TKT_ID, STATUS, EMP_UID, BIZ_UID, START_TIME, RANK, TKT_DATE) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", r);
            }
            // Single throws unless exactly one window exists, which holds because the seed inserts
            // only one.
            var form = new HistoryForm { CurrentEmployee = new employee("zs"), CurrentWindow = window.GetList("").Single() };
            var grid = Ui.Field<DataGridView>(form, "DataView");
            form.Show();
            Ui.Pump(() => grid.DataSource != null);

            // The expected rows run in ascending status (0, 1, 2, 4, 5, 5, 6), with the tie
            // between A005 and A006 kept in insertion order. B001 is missing because its business
            // is not linked to the window, C001 because it belongs to another employee, and A000
            // because it is from yesterday.
            Assert.Equal("A003: A002:重新呼叫 A004:立即呼叫 A007: A005:重新评价 A006: A001:重新呼叫", Links(form));

            TestDb.Setting("CALL_IN_HISTORY", "1");
            Reload(form);
            // With CALL_IN_HISTORY at 1, the waiting ticket A003 also gets "立即呼叫".
            Assert.Equal("A003:立即呼叫 A002:重新呼叫 A004:立即呼叫 A007: A005:重新评价 A006: A001:重新呼叫", Links(form));

            TestDb.Setting("SHOW_WAITING_IN_HIS", "0");
            Reload(form);
            // Setting SHOW_WAITING_IN_HIS to 0 drops both tickets that have no employee (A003,
            // status 0, and A004, status 2); every other row keeps its link.
            Assert.Equal("A002:重新呼叫 A007: A005:重新评价 A006: A001:重新呼叫", Links(form));
            form.Dispose();
        }
    }
}
