/*
 * Runs the taxpayer windows against a local HTTP server that answers from the taxapi folder next
 * to the test binaries. xUnit builds a new instance for each test, so the constructor picks a free
 * port, sends console output into printed, starts the server, creates a fresh database and points
 * REALNAME_CHECK_API at the server; Dispose stops the server and restores the console. Two tests
 * issue a second request while the first is still pending and expect the second one's data on
 * screen. The push test finds its outgoing request among the captured console lines.
 */
using QueuingSystemSDK;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CallClient.Tests
{
    /// <summary>The taxpayer windows against the stand-in tax API answering from taxapi/.</summary>
    public class TaxFormsTests : IDisposable
    {
        private readonly HttpListener api;
        /// <summary>
        /// Collects everything written to Console during a test; the push test searches it for the
        /// posted message.
        /// </summary>
        private readonly StringWriter printed = new StringWriter();
        /// <summary>
        /// Keeps the console writer in place before the constructor's SetOut, so Dispose can put it
        /// back.
        /// </summary>
        private readonly TextWriter console = Console.Out;
        private readonly string apiUrl;

        public TaxFormsTests()
        {
            int port = TestDb.FreePort();
            apiUrl = "http://127.0.0.1:" + port + "/";
            // Redirected before the server starts, so output from startup onward is captured.
            Console.SetOut(printed);
            api = StandInServices.Program.StartHttp(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "taxapi"));
            TestDb.Fresh();
            // Forms that read this setting send their lookups to the local server.
            TestDb.Setting("REALNAME_CHECK_API", apiUrl);
            Ui.Start();
        }

        public void Dispose()
        {
            api.Stop();
            Console.SetOut(console);
        }

        [Fact]
        public void TicketInfoShowsThePersonPhoneAndLinkedCompaniesWithTheirWarningsAndTakesANewPhone()
        {
            var form = new TicketInfoForm();
            form.Show();
            var grid = Ui.Field<DataGridView>(form, "NoticeView");
            // The next ticket comes while the first one's load is still to be shown: its code is loaded.
            form.LoadInfo("Q002");
            // The one-second pause lets the Q002 load get underway before Q001 is requested; the
            // assertions below expect Q001's person (李四), so the later request must be the one
            // shown.
            System.Threading.Thread.Sleep(1000);
            form.LoadInfo("Q001");
            // An idle loadWorker marks the end of loading, after which the labels and grid are
            // read.
            Ui.Pump(() => !Ui.Field<BackgroundWorker>(form, "loadWorker").IsBusy);

            Assert.Equal("李四", Ui.Field<Label>(form, "lblName").Text);
            Assert.Equal("13900000000", Ui.Field<Label>(form, "lblPhone").Text);
            Assert.Equal("110101199001011234", form.Card.Code);
            var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
            // Deduplicated by tax number; the company handled today ("√") first, then as the API listed them.
            Assert.Equal(new[] { "N1", "N3", "N2" }, rows.Select(r => ((BaiShuiSDK.Response.SmzJhxtGetBdNsrxx)r.DataBoundItem).nsrsbh));
            Assert.Equal("√", ((BaiShuiSDK.Response.SmzJhxtGetBdNsrxx)rows[0].DataBoundItem).bcbl);
            // The row marked "√" is yellow, the next has no style set (Color.Empty), and the last
            // is red.
            Assert.Equal(Color.Yellow, rows[0].DefaultCellStyle.BackColor);
            Assert.Equal(Color.Empty, rows[1].DefaultCellStyle.BackColor);
            Assert.Equal(Color.Red, rows[2].DefaultCellStyle.BackColor);
            Assert.Equal("关联企业(1/3)", Ui.Field<ToolStripButton>(form, "BtnNotice").Text);

            // Real-name collection: the clerk types the phone in the dialog, the form shows it.
            var answer = new Timer { Interval = 100 };
            answer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<TaxTrueNameCaiji>().FirstOrDefault();
                if (dialog != null)
                {
                    answer.Stop();
                    Ui.Field<TextBox>(dialog, "TxtPhone").Text = "13811112222";
                    Ui.Field<Button>(dialog, "BtnOk").PerformClick();
                }
            };
            answer.Start();
            typeof(TicketInfoForm).GetMethod("BtnCaiji_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Equal("13811112222", Ui.Field<Label>(form, "lblPhone").Text);

            // Registration shows the identity of the ticket being served, also when reopened.
            var register = typeof(TicketInfoForm).GetMethod("BtnTaxReg_Click", BindingFlags.Instance | BindingFlags.NonPublic);
            register.Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Equal("李四", Ui.Field<Label>(form.taxPayerForm, "LblName").Text);
            form.taxPayerForm.Close();
            // After closing the registration window and loading Q002, registering again must show
            // the new ticket's person and ID number.
            form.LoadInfo("Q002");
            Ui.Pump(() => !Ui.Field<BackgroundWorker>(form, "loadWorker").IsBusy);
            register.Invoke(form, new object[] { null, EventArgs.Empty });
            Assert.Equal("赵六", Ui.Field<Label>(form.taxPayerForm, "LblName").Text);
            Assert.Equal("110101199202022345", Ui.Field<Label>(form.taxPayerForm, "LblCode").Text);
            form.Dispose();
        }

        [Fact]
        public void TicketInfoWithNoReplyForTheCodeShowsNotFound()
        {
            var form = new TicketInfoForm();
            form.Show();
            form.LoadInfo("UNKNOWN");
            // Waits until a message box has been closed by Pump and its text recorded in
            // Ui.Dialogs.
            Ui.Pump(() => Ui.Dialogs.Count > 0);

            Assert.Contains("无法查询到匹配的办税员信息。", Ui.Dialogs[0]);
            // After the not-found message, the form is expected to be hidden.
            Assert.False(form.Visible);
            form.Dispose();
        }

        [Fact]
        public void CompanySelectListsTheLinkedCompaniesNotYetTakenFiltersThemAndEndsLoadingWhenTheLookupFails()
        {
            // "D2" is already taken, and the expected list leaves out N2.
            var model = new CallClient.WPF.CompanySelectViewModel { BSService = new BaiShuiSDK.Model.BaishuiModel(apiUrl), existedCompanies = new List<string> { "D2" } };
            model.LoadCompany("110101199001011234");
            Ui.Pump(() => !model.Loading);
            Assert.Equal(new[] { "N1", "N3" }, model.FilteredData.Select(c => c.nsrsbh));
            model.Filter = "jgs";
            Assert.Equal(new[] { "N1" }, model.FilteredData.Select(c => c.nsrsbh));

            // Nothing listens on a newly freed port, so this lookup fails; Loading must still turn
            // false, and the two companies from the earlier load remain.
            model.BSService = new BaiShuiSDK.Model.BaishuiModel("http://127.0.0.1:" + TestDb.FreePort() + "/");
            model.LoadCompany("110101199001011234");
            Ui.Pump(() => !model.Loading);
            Assert.Equal(2, model.EnterpriseData.Count);
        }

        [Fact]
        public void TaxMessageLooksTheCompanyUpAndPushesWithTheClerkAndWindow()
        {
            var form = new TaxMessageForm
            {
                ApiUrl = apiUrl,
                TaxCode = "N2",
                CurrentWindow = new window { UID = 1, NAME = "3号窗口" },
                CurrentEmployee = new employee { UID = 1, NAME = "张三", ID = "E007" }
            };
            form.Show();
            var push = Ui.Field<Button>(form, "BtnPush");
            // Another company is picked while the first lookup is still to be shown: that one is looked up.
            System.Threading.Thread.Sleep(1000);
            form.TaxCode = "N1";
            form.LoadInfo();
            // BtnPush becomes enabled once a lookup has been displayed, which makes it the signal
            // to stop pumping.
            Ui.Pump(() => push.Enabled);
            Assert.Equal("N1", Ui.Field<Label>(form, "LblTaxNo").Text);
            Assert.Equal("甲公司", Ui.Field<Label>(form, "LblTaxName").Text);
            Assert.Equal("王五", Ui.Field<Label>(form, "LblTaxAdmin").Text);

            Ui.Field<TextBox>(form, "TxtContent").Text = "请尽快申报";
            push.PerformClick();
            // A successful push closes the form and shows a single message box.
            Ui.Pump(() => !form.Visible);

            Assert.Contains("推送成功", Ui.Dialogs.Single());
            // Single requires exactly one captured line naming SmzJhxtXxts; its JSON must carry
            // the tax number, window name, clerk name, clerk ID and message text.
            string post = printed.ToString().Split('\n').Single(l => l.Contains("SmzJhxtXxts"));
            Assert.Contains("\"nsrsbh\":\"N1\"", post);
            Assert.Contains("\"ckbm\":\"3号窗口\"", post);
            Assert.Contains("\"czyxm\":\"张三\"", post);
            Assert.Contains("\"czydm\":\"E007\"", post);
            Assert.Contains("\"xxnr\":\"请尽快申报\"", post);
            form.Dispose();
        }
    }
}
