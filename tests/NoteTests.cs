/*
 * Tests Form1's note update. Each test writes Task rows into the copied Data.xlsx, builds a Note
 * Tracker workbook holding the notes already tracked, runs the note steps by reflection in a fixed
 * order, and checks the grids, combo boxes, label and workbooks they leave. Note rows carry the
 * State first, and Tracker drops that column so the rest lines up with TrackerHeader.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Resource_Management__DRASARIO_.Tests
{
    public class NoteTests
    {
        /// <summary>
        /// Row 1 of every tracker written here, and the first row expected back whenever the
        /// tracker is read.
        /// </summary>
        static readonly string[] TrackerHeader = { "Bill", "Project", "Act", "Title", "Section", "Chapter", "Effect", "Editor", "Notification Task", "Task ID", "Date" };

        // A Task Center row of Data.xlsx: State, then the 11 columns of the Note Tracker
        static string[] Note(string state, string bill, string effect, string taskId = "T1") =>
            new[] { state, bill, "P-" + bill, "Act 1", "Title", "Sec. 1", "Ch. 1", effect, "Ann", "HCSE | CA | " + bill, taskId, "2024-03-01" };

        static string Tracker(TestForm t, params string[][] tracked)
        {
            string path = Path.Combine(t.Folder, "Tracker.xlsm");
            // The sheet has to exist in a saved file first, because TestForm.Write opens the
            // workbook at path rather than creating it.
            using (var book = new XLWorkbook())
            {
                book.AddWorksheet("Note Tracker");
                book.SaveAs(path);
            }
            // Each tracked Note row loses its State through Skip(1), so its twelve values become
            // the eleven tracker columns.
            TestForm.Write(path, "Note Tracker", 1, new[] { TrackerHeader }.Concat(tracked.Select(row => row.Skip(1).ToArray())).ToArray());
            return path;
        }

        /// <summary>
        /// Runs the note steps in the order one update takes them, passing the tracker path to the
        /// three that take it; LoadNoteMonitoring runs a second time after SaveDataGridViewToExcel.
        /// </summary>
        static void UpdateNoteTasks(TestForm t, string tracker)
        {
            foreach (string step in new[] { "createBackUpNote", "DeleteNotesData", "CleanStateNote", "TransferNoteData", "CleanExcelAmended", "LoadNoteMonitoring" })
            {
                t.Call(step);
            }
            t.Call("DeleteRowsListed", tracker);
            t.Call("SaveDataGridViewToExcel");
            t.Call("LoadNoteMonitoring");
            t.Call("DeleteMatchingRows", tracker);
            t.Call("UpdateNoteTracker", tracker);
            foreach (string step in new[] { "SummaryChecking", "noteBillCollections", "noteACTCollections", "noteJXCollections" })
            {
                t.Call(step);
            }
        }

        [Fact]
        public void UpdateNoteTasksAppendsTheNewAmendedNotesOfCheckedStates()
        {
            using (var t = new TestForm())
            {
                TestForm.Write(t.Excel("Data.xlsx"), "Task", 2,
                    Note("California", "SB 1", "amended"), Note("California", "SB 3", "amended"), Note("California", "AB 4", "added"),
                    Note("Texas", "HB 2", "amended"), Note("California", "SB 7", "amended"));
                string tracker = Tracker(t, Note("California", "SB 1", "amended"));
                t.Form.Show();

                UpdateNoteTasks(t, tracker);

                // Of the five notes only SB 3 and SB 7 are left: SB 1 is already tracked, AB 4 was
                // added rather than amended, and HB 2 belongs to Texas, which the shipped States
                // sheet leaves unchecked.
                Assert.Equal(new[] { "SB 3", "SB 7" }, t.Get<DataGridView>("dataGridView4").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal(new object[] { "SB 3", "SB 7" }, t.Get<ComboBox>("comboBox7").Items.Cast<object>());
                Assert.Equal(new object[] { "California" }, t.Get<ComboBox>("comboBox9").Items.Cast<object>());
                Assert.Equal(2, t.Get<DataGridView>("dataGridView5").Rows[1].Cells[1].Value);
                Assert.Equal("5", t.Get<Label>("label15").Text);
                // SB 3 and SB 7 are appended after the tracked SB 1, in Data order; the empty
                // State given to Note is dropped by Skip(1) anyway.
                Assert.Equal(new[] { TrackerHeader }.Concat(new[] { "SB 1", "SB 3", "SB 7" }.Select(bill => Note("", bill, "amended").Skip(1).ToArray())),
                    TestForm.Read(tracker, "Note Tracker"));
            }
        }

        [Fact]
        public void TrackedNotesLeaveTheListOnlyWithATaskIdAndAreNotAppendedTwice()
        {
            using (var t = new TestForm())
            {
                TestForm.Write(t.Excel("Data.xlsx"), "Task", 2,
                    Note("California", "SB 1", "amended"), Note("California", "SB 2", "amended"), Note("California", "SB 5", null),
                    Note("California", "AB 4", "added"), Note("Texas", "HB 2", "amended"));
                // SB 2 is tracked with a blank Task ID cell, since Write turns the null into an
                // empty cell.
                string tracker = Tracker(t, Note("California", "SB 1", "amended"), Note("California", "SB 2", "amended", null));
                t.Form.Show();

                UpdateNoteTasks(t, tracker);

                // amended or without effect, of checked states
                Assert.Equal(new[] { "SB 1", "SB 2", "SB 5" }, TestForm.Read(t.Excel("NoteMonitoring.xlsx"), "Sheet1").Select(r => r[1]));
                // not in the tracker at all
                Assert.Equal(new[] { "SB 5" }, TestForm.Read(t.Excel("NoteMonitoringClean.xlsx"), "Sheet1").Select(r => r[1]));
                // Only SB 5 is appended; the tracked SB 1 and SB 2 are not written a second time.
                Assert.Equal(new[] { "SB 1", "SB 2", "SB 5" }, TestForm.Read(tracker, "Note Tracker").Skip(1).Select(r => r[0]));
                // not in the tracker with a Task ID
                Assert.Equal(new[] { "SB 2", "SB 5" }, t.Get<DataGridView>("dataGridView4").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            }
        }
    }
}
