/*
 * Drive the main window through its buttons and check what they leave behind: the address list,
 * typed or imported; the two-column results list, which fetching each address fills with its count
 * of charset meta tags; the saved results file; the status clock; and the exit prompt. xUnit makes
 * one class instance per test and disposes it afterwards, so each test gets a new, shown, cleared
 * Form1. Modal dialogs are answered through Ui.Run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace KeyWrok.Tests
{
    public class MainWindowTests : IDisposable
    {
        private readonly Form1 form = new Form1();

        public MainWindowTests()
        {
            form.Show();
            // This button empties the address list, as the import test shows, so each test starts
            // from an empty list.
            form.btn_SelectActionNumber.PerformClick();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Cells come in pairs, text then count, one row each; an odd number of cells would read
        /// past the array.
        /// </summary>
        private void AddRows(params string[] cells)
        {
            for (int i = 0; i < cells.Length; i += 2)
            {
                form.cls_lstActionsList.Items.Add(new ListViewItem(new[] { cells[i], cells[i + 1] }));
            }
        }

        [Fact]
        public void MainWindowIsCreatedWithItsControlsAndIcon()
        {
            Assert.NotNull(form.Icon);
            Assert.Equal(18, form.Controls.Count);
            Assert.Same(form.pnl_Info, form.txt_RBG.Parent);
            Assert.Equal(2, form.cls_lstActionsList.Columns.Count);
            Assert.Equal(2, form.clsStatusStrip.Items.Count);
        }

        [Fact]
        public void TypedEntryIsAddedAndEmptyBoxAddsNothing()
        {
            form.ActionCounter.Text = "http://example.test/";
            form.btn_Upwards.PerformClick();
            form.ActionCounter.Text = "";
            form.btn_Upwards.PerformClick();
            Assert.Equal(new object[] { "http://example.test/" }, form.lst_ActionTypes.Items.Cast<object>());
        }

        [Fact]
        public void ListFileIsImportedLineByLineAndClearEmptiesTheList()
        {
            string path = Path.GetTempFileName();
            // The blank middle line must come back as an empty item, not be skipped.
            File.WriteAllLines(path, new[] { "页面一", "", "b" }, Encoding.Default);
            Ui.Run(() => form.btn_ViewPathOfMSExcel.PerformClick(), Ui.Choose(form.OpenDialogFile, path));
            Assert.Equal(new object[] { "页面一", "", "b" }, form.lst_ActionTypes.Items.Cast<object>());
            form.btn_SelectActionNumber.PerformClick();
            Assert.Empty(form.lst_ActionTypes.Items);
            File.Delete(path);
        }

        [Fact]
        public void FetchingCountsCharsetMetaTagsAndLogsFailures()
        {
            // Binding port 0 lets the system pick a free port; it is released at once so
            // HttpListener can take it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            // Serves exactly one request: the page has two charset meta tags and one other, so the
            // expected count is 2.
            Task.Run(() =>
            {
                HttpListenerContext context = server.GetContext();
                byte[] body = Encoding.ASCII.GetBytes("<html><head><meta charset=\"gb2312\"><meta charset=\"utf-8\"><meta name=\"x\"></head></html>");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            // The log is named by today's date, so earlier runs may have written to it; only text
            // appended after "before" is checked.
            string log = AppDomain.CurrentDomain.BaseDirectory + "编码运算-" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
            string before = File.Exists(log) ? File.ReadAllText(log) : "";
            // Nothing listens on port 1, so the second fetch fails, gets a count of 0 and logs the
            // error.
            form.lst_ActionTypes.Items.AddRange(new object[] { url, "http://127.0.0.1:1/" });
            form.btn_CloudActionPackage.PerformClick();
            server.Stop();
            Assert.Equal(2, form.cls_lstActionsList.Items.Count);
            Assert.Equal(new[] { url, "2" }, new[] { form.cls_lstActionsList.Items[0].Text, form.cls_lstActionsList.Items[0].SubItems[1].Text });
            Assert.Equal("0", form.cls_lstActionsList.Items[1].SubItems[1].Text);
            Assert.StartsWith("捕获的错误:", File.ReadAllText(log).Substring(before.Length));
        }

        [Fact]
        public void SelectingARowShowsTheRowCountAndTheContextMenuClearsResults()
        {
            AddRows("a", "1", "b", "2");
            form.cls_lstActionsList.Items[1].Selected = true;
            Assert.Equal("共 2", form.txt_newActionNumber.Text);
            form.mnuRemoveComboItem.PerformClick();
            Assert.Empty(form.cls_lstActionsList.Items);
        }

        [Fact]
        public void ResultsAreSavedOneTabSeparatedLineEachAndCancelWritesNothing()
        {
            AddRows("页面", "1", "b", "2");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // Cancelling the save dialog must write no file.
            Ui.Run(() => form.btn_ResetAll.PerformClick(), form2 => form2.DialogResult = DialogResult.Cancel);
            Assert.False(File.Exists(path));
            Ui.Run(() => form.btn_ResetAll.PerformClick(), Ui.Choose(form.SaveDialogFile, path));
            // Each row becomes its text, a tab, then its count, in the system's default encoding.
            Assert.Equal(new[] { "页面\t1", "b\t2" }, File.ReadAllLines(path, Encoding.Default));
            File.Delete(path);
        }

        [Fact]
        public void StatusClockShowsTheTimeOnTheTwentyFourHourClock()
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            // The clock is filled by a timer, so messages are pumped for up to five seconds until
            // text appears.
            while (form.stl_Settings.Text == "" && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            Assert.StartsWith("工具-", form.stl_Settings.Text);
            // Substring(3) drops the three-character prefix 工具-; with HH, a 12-hour reading taken
            // in the afternoon would be twelve hours off and fail the range check.
            DateTime shown = DateTime.ParseExact(form.stl_Settings.Text.Substring(3), "yyyyMMddHHmmss", null);
            Assert.InRange((DateTime.Now - shown).TotalSeconds, 0, 10);
        }

        [Fact]
        public void ConfirmExitClosesTheWindowOnYesOnly()
        {
            Ui.Run(() => form.btn_Play.PerformClick(), Ui.Reply(DialogResult.No));
            Assert.False(form.IsDisposed);
            Ui.Run(() => form.btn_Play.PerformClick(), Ui.Reply(DialogResult.Yes));
            // No leaves the window open; Yes closes and disposes it.
            Assert.True(form.IsDisposed);
        }
    }
}
