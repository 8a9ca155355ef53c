/*
 * Drives the CAAS update against a local copy of the Task Center page fed with the test's own
 * tasks, then checks which tasks reach the Task sheet and which Last IDs the States sheet and the
 * states grid keep; a second test checks that saving settings writes each state's check as Y or N.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Resource_Management__DRASARIO_.Tests
{
    public class CaasTests
    {
        /// <summary>
        /// One task as a JSON array of eleven fields; the ninth carries the state code and the
        /// tenth the Task ID, so Row("CA", 1004) gives the Task ID T1004.
        /// </summary>
        static string Row(string state, int id) =>
            "[\"Bill " + id + "\", \"P-" + id + "\", \"Act\", \"Title\", \"Sec. 1\", \"Ch. 1\", \"amended\", \"Ann\", \"PDU Review | " + state + " | Bill " + id + "\", \"T" + id + "\", \"2024-03-01\"]";

        [Fact]
        public void UpdateCaasCopiesTheCheckedStatesNewCompletedTasks()
        {
            using (var t = new TestForm())
            {
                // the Task Center stand-in with the test's own tasks, newest first, three a page
                string site = Path.Combine(t.Folder, "web");
                Directory.CreateDirectory(site);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "web", "taskcenter.html"), Path.Combine(site, "taskcenter.html"));
                // California gets IDs 1001 to 1007 reversed, so 1007 comes first; the appended
                // script wraps showPage so that each page appears one second after it is asked
                // for.
                File.WriteAllText(Path.Combine(site, "taskcenter-data.js"), "var taskCenterData = { \"California\": ["
                    + string.Join(",", Enumerable.Range(1001, 7).Reverse().Select(id => Row("CA", id))) + "], \"Texas\": [" + Row("TX", 2001) + "] };"
                    // as the real site does, a page loads a moment after the click
                    + " window.addEventListener('load', function () { var show = showPage; showPage = function (n) { setTimeout(function () { show(n); }, 1000); }; });");
                string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                // Replaces the configured Task Center address with the local page's file URI.
                File.WriteAllText(configFile, File.ReadAllText(configFile).Replace("https://legislation-cms.example/us-cms/legislation/task-center", new Uri(Path.Combine(site, "taskcenter.html")).AbsoluteUri));
                string platform = RuntimeInformation.OSArchitecture == Architecture.Arm64 ? "linux-arm64" : "linux-x64";
                // Gives Selenium the selenium-manager binary for this machine's architecture and
                // keeps it offline.
                Environment.SetEnvironmentVariable("SE_MANAGER_PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "runtimes", platform, "native", "selenium-manager"));
                Environment.SetEnvironmentVariable("SE_OFFLINE", "true");
                // Texas, checked for the first time, has no Last ID yet
                TestForm.Write(t.Excel("Data.xlsx"), "States", 1, new[] { "California", "Y", "1003", "CA" }, new[] { "Texas", "Y", null, "TX" });
                t.Form.Show();

                t.Answer(DialogResult.OK);
                t.Call("button7_Click", null, EventArgs.Empty);

                // ScrapeTasks stops at the Last ID's own Task ID cell, leaving that row's first cells without a state
                var tasks = TestForm.Read(t.Excel("Data.xlsx"), "Task").Skip(1).Select(r => r[0] + "|" + r[10]);
                // With Last ID 1003, California yields only the newer tasks T1007 down to T1004,
                // newest first; Texas, which has no Last ID, yields its only task.
                Assert.Equal(new[] { "California|T1007", "California|T1006", "California|T1005", "California|T1004", "Texas|T2001" }, tasks.Where(r => !r.StartsWith("|")));
                // Each checked state's Last ID becomes the number of its newest Task ID:
                // California goes from 1003 to 1007, and Texas gets 2001.
                Assert.Equal(new[] { "California|Y|1007|CA", "Texas|Y|2001|TX" }, TestForm.Read(t.Excel("Data.xlsx"), "States").Select(r => string.Join("|", r)));
                Assert.Equal("1007", t.Get<DataGridView>("dataGridView3").Rows[0].Cells[2].Value.ToString());
                Assert.StartsWith("CAAS Last Update: " + DateTime.Now.ToString("d"), t.Get<Label>("label26").Text);
            }
        }

        [Fact]
        public void SaveSettingsSavesTheLastStatesCheckToo()
        {
            using (var t = new TestForm())
            {
                t.Form.Show();
                var states = t.Get<DataGridView>("dataGridView3");
                // Unchecks the first state and checks the second, so the saved Y and N must follow
                // the grid rather than the sheet.
                states.Rows[0].Cells[1].Value = false;
                states.Rows[1].Cells[1].Value = true;

                t.Call("SaveSettings");

                Assert.Equal(new[] { "California|N|0|CA", "Texas|Y|0|TX" }, TestForm.Read(t.Excel("Data.xlsx"), "States").Select(r => string.Join("|", r)));
            }
        }
    }
}
