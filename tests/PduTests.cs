/*
 * Tests the PDU update behind button8_Click and the steps it runs. WriteInputs fills the copied
 * workbooks with CAAS rows, a checked Texas without a code, a pasted list of eight tasks and one
 * older Monitoring row. The click tests answer every message box OK and compare Monitoring.xlsx
 * and the controls, while the last test runs the steps one by one on the copies createBackUp makes
 * under BackUp. In each full run the same three tasks survive: SB 7, SB 5 and SB 10.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Resource_Management__DRASARIO_.Tests
{
    public class PduTests
    {
        // A pasted task list row: 1 "Task Type | CODE | text", 5 JX, 6 CT, 7 Date, 8 AC, 11 BN, 12 Email
        static string[] Task(string task, string ct, string bn) =>
            new[] { task, "Open", "High", "Ann", "California", ct, "2024-03-08", "Cal Senate", "N", "1", bn, "ann@example.com", "-" };

        // A Task Center row of Data.xlsx: State, Bill … Effect (8), Editor, Notification Task (10), Task ID, Date
        static string[] Caas(string effect, string notification) =>
            new[] { "California", "SB 7", "P-207", "Act 7", "Water Use", "Sec. 2", "Ch. 4", effect, "Ann", notification, "T1007", "2024-03-07" };

        static void WriteInputs(TestForm t)
        {
            // SB 9's CAAS row has the effect excluded, the value CleanExcelCAAS takes out of the
            // Task sheet; SB 9's task is absent from every result.
            TestForm.Write(t.Excel("Data.xlsx"), "Task", 2,
                Caas("amended", "PDU Review | CA | SB 7"),
                Caas("added", "Auto Update Validation | CA | SB 5"),
                Caas("excluded", "Manual Chart | CA | SB 9"));
            // Texas checked without its code: none of its tasks can be kept
            TestForm.Write(t.Excel("Data.xlsx"), "States", 2, new[] { "Texas", "Y", "0", null });
            // the list's first row is a task too, here one with no CT and not in CAAS
            TestForm.Write(t.Excel("Tasklist.xlsx"), "Sheet1", 1,
                Task("PDU Review | CA | SB 8", null, "SB 8"),
                Task("PDU Review | CA | SB 7", "Bill", "SB 7"),
                Task("PDU Review | TX | HB 2", "Bill", "HB 2"),
                Task("Quality Check | CA | AB 4", "Bill", "AB 4"),
                Task("HCSE | CA | AB 6 excluded", "Bill", "AB 6"),
                Task("Auto Update Validation | CA | SB 5", "Bill", "SB 5"),
                Task("Manual Chart | CA | SB 9", "Bill", "SB 9"),
                Task("Review Engrossed | CA | SB 10", "Edit Content", "SB 10"));
            // Row 2 of Monitoring: replaced when overwriting, kept before the new rows when
            // appending, and still shown after a failed run.
            TestForm.Write(t.Excel("Monitoring.xlsx"), "Sheet1", 2,
                new[] { "PDU", "Old task", "", "PDU Review", "Texas", "Bill", "HB 1", "Tex House", "dee@example.com", "2024-01-01" });
        }

        [Fact]
        public void UpdatePduTasksOverwritesMonitoringWithTheSurvivingTasks()
        {
            using (var t = new TestForm())
            {
                WriteInputs(t);
                t.Form.Show();
                // Checking checkBox4 chooses overwriting; the next test leaves it unchecked and
                // gets an append instead.
                t.Get<CheckBox>("checkBox4").Checked = true;

                // The answering timer has to start before the click, since each message box the
                // click opens is modal and waits for an answer.
                t.Answer(DialogResult.OK);
                t.Call("button8_Click", null, System.EventArgs.Empty);

                var rows = TestForm.Read(t.Excel("Monitoring.xlsx"), "Sheet1").Select(r => string.Join("|", r));
                // The header stays and each survivor is rearranged into the ten Monitoring
                // columns: Type PDU, the full task, an empty Editor, the task type keeping its
                // trailing space from the split, then JX, CT, BN, AC, Email and Date.
                Assert.Equal(new[]
                {
                    "Type|Task|Editor|Task Type|JX|CT|BN|AC|Email|Date",
                    "PDU|PDU Review | CA | SB 7||PDU Review |California|Bill|SB 7|Cal Senate|ann@example.com|2024-03-08",
                    "PDU|Auto Update Validation | CA | SB 5||Auto Update Validation |California|Bill|SB 5|Cal Senate|ann@example.com|2024-03-08",
                    "PDU|Review Engrossed | CA | SB 10||Review Engrossed |California|Edit Content|SB 10|Cal Senate|ann@example.com|2024-03-08",
                }, rows);
                var pdu = t.Get<DataGridView>("dataGridView1");
                Assert.Equal(3, pdu.Rows.Count);
                // The BN list follows Monitoring order, and each CT is listed once, so Bill
                // appears once for two tasks.
                Assert.Equal(new object[] { "SB 7", "SB 5", "SB 10" }, t.Get<ComboBox>("comboBox4").Items.Cast<object>());
                Assert.Equal(new object[] { "Bill", "Edit Content" }, t.Get<ComboBox>("comboBox3").Items.Cast<object>());
                Assert.Equal(3, t.Get<DataGridView>("dataGridView5").Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void UpdatePduTasksWithoutOverwriteAppendsAfterTheRowsThere()
        {
            using (var t = new TestForm())
            {
                WriteInputs(t);
                t.Form.Show();

                t.Answer(DialogResult.OK);
                t.Call("button8_Click", null, System.EventArgs.Empty);

                var rows = TestForm.Read(t.Excel("Monitoring.xlsx"), "Sheet1").Select(r => r[1]);
                Assert.Equal(new[] { "Task", "Old task", "PDU Review | CA | SB 7", "Auto Update Validation | CA | SB 5", "Review Engrossed | CA | SB 10" }, rows);
                // Four here against three when overwriting, because the old row is kept.
                Assert.Equal(4, t.Get<DataGridView>("dataGridView5").Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void AFailingStepRestoresTheBackups()
        {
            using (var t = new TestForm())
            {
                WriteInputs(t);
                // a missing workbook fails a later step
                File.Delete(t.Excel("TasklistRaw.xlsx"));
                t.Form.Show();

                t.Answer(DialogResult.OK);
                t.Call("button8_Click", null, System.EventArgs.Empty);

                // The label stays empty and the PDU grid shows the Monitoring row from
                // WriteInputs, so Monitoring.xlsx is as it was before the click.
                Assert.Equal("", t.Get<Label>("label9").Text);
                Assert.Equal("Old task", t.Get<DataGridView>("dataGridView1").Rows[0].Cells["Task"].Value);
            }
        }

        [Fact]
        public void AFailedBackupStopsTheUpdateAndKeepsTheTasklist()
        {
            using (var t = new TestForm())
            {
                WriteInputs(t);
                t.Form.Show();

                t.Answer(DialogResult.OK);
                // the task list is open elsewhere, so it cannot be backed up
                using (new FileStream(t.Excel("Tasklist.xlsx"), FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // The click runs while the stream still holds the file; it is released only
                    // after the click returns.
                    t.Call("button8_Click", null, System.EventArgs.Empty);
                }

                // Exactly two message boxes are answered, and the task list keeps all eight rows
                // WriteInputs wrote, none of them cleaned.
                Assert.Equal(2, t.Answered.Count);
                Assert.Equal(8, TestForm.Read(t.Excel("Tasklist.xlsx"), "Sheet1").Length);
            }
        }

        [Fact]
        public void EachCleaningStepTakesOutItsRowsAndTheColumnStepsLeaveTheMonitoringOrder()
        {
            using (var t = new TestForm())
            {
                WriteInputs(t);
                t.Form.Show();
                // Reads column A of the backup task list, the copy the cleaning steps work on.
                System.Func<string[]> tasks = () => TestForm.Read(t.Excel("BackUp/Tasklist.xlsx"), "Sheet1").Select(r => r[0]).ToArray();
                t.Call("createBackUp");

                t.Call("CleanStateTasklist");
                Assert.DoesNotContain("PDU Review | TX | HB 2", tasks());
                t.Call("CleanExcelCAAS");
                Assert.DoesNotContain("excluded", TestForm.Read(t.Excel("BackUp/Data.xlsx"), "Task").Select(r => r[7]));
                // CleanTasks drops the Quality Check task, and CleanExcelTasklist then drops the
                // task whose text holds excluded.
                t.Call("CleanTasks");
                Assert.DoesNotContain("Quality Check | CA | AB 4", tasks());
                t.Call("CleanExcelTasklist");
                Assert.DoesNotContain("HCSE | CA | AB 6 excluded", tasks());
                t.Call("SplitData");
                // SplitData breaks column A at each bar into columns B to D, keeping the spaces
                // around the bars; the first row is still SB 8 because nothing has compared the
                // list with CAAS yet.
                Assert.Equal(new[] { "PDU Review ", " CA ", " SB 8" }, TestForm.Read(t.Excel("BackUp/Tasklist.xlsx"), "Sheet1")[0].Skip(1).Take(3));
                t.Call("TransferExcelFile");
                // TransferExcelFile leaves TasklistRaw.xlsx a cell-for-cell copy of the backup
                // list.
                Assert.Equal(TestForm.Read(t.Excel("BackUp/Tasklist.xlsx"), "Sheet1"), TestForm.Read(t.Excel("TasklistRaw.xlsx"), "Sheet1"));
                t.Call("CompareCAAStoTaskList");
                // After the comparison only SB 7, SB 5 and SB 10 remain, so SB 8 and SB 9 go at
                // this step.
                Assert.Equal(new[] { "PDU Review | CA | SB 7", "Auto Update Validation | CA | SB 5", "Review Engrossed | CA | SB 10" }, tasks());

                t.Call("DeleteColumns");
                // DeleteColumns leaves eleven columns with several emptied, ending with Date,
                // Email and BN; ChangeColumn then moves them into the Monitoring order with PDU in
                // front.
                Assert.Equal("PDU Review | CA | SB 7|PDU Review |California|Bill||Cal Senate|||2024-03-08|ann@example.com|SB 7",
                    string.Join("|", TestForm.Read(t.Excel("BackUp/Tasklist.xlsx"), "Sheet1")[0]));
                t.Call("ChangeColumn");
                var done = TestForm.Read(t.Excel("BackUp/Tasklist.xlsx"), "Sheet1");
                Assert.Equal("PDU|PDU Review | CA | SB 7||PDU Review |California|Bill|SB 7|Cal Senate|ann@example.com|2024-03-08", string.Join("|", done[0]));

                // a list already arranged ("PDU" in A2) is left as it is
                foreach (string step in new[] { "CleanStateTasklist", "CleanTasks", "CleanExcelTasklist", "SplitData", "DeleteColumns", "ChangeColumn" })
                {
                    t.Call(step);
                }
                Assert.Equal(done, TestForm.Read(t.Excel("BackUp/Tasklist.xlsx"), "Sheet1"));
            }
        }
    }
}
