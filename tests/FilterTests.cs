/*
 * Fills the Monitoring and Note workbooks with tasks that each fail one filter, runs the Search
 * button, and checks which rows stay visible and what count the summary grid shows; further tests
 * check Clear and the three views chosen by the radio buttons.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Resource_Management__DRASARIO_.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// A PDU row of ten cells: the task letter in column 1, the jurisdiction in 4, the content
        /// type in 5 and the date in 9.
        /// </summary>
        static string[] Pdu(string task, string jx, string ct, string date) =>
            new[] { "PDU", task, "", "PDU Review", jx, ct, "SB 1", "Cal Senate", "ann@example.com", date };

        /// <summary>
        /// A Note row of twelve cells: the state in column 0, the bill in 1, the act in 3 and the
        /// date in 11.
        /// </summary>
        static string[] Note(string state, string bill, string act, string date) =>
            new[] { state, bill, "P-1", act, "Title", "Sec. 1", "Ch. 1", "amended", "Ann", "HCSE | CA | " + bill, "T1", date };

        /// <summary>
        /// The given column of each row that is still visible, as text, in grid order.
        /// </summary>
        static string[] Shown(DataGridView grid, int column) =>
            grid.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();

        static void Search(TestForm t) => t.Call("button14_Click", null, EventArgs.Empty);

        static void Range(TestForm t, string from, string to, DateTime fromDay, DateTime toDay)
        {
            t.Get<DateTimePicker>(from).Value = fromDay;
            t.Get<DateTimePicker>(to).Value = toDay;
        }

        [Fact]
        public void SearchShowsThePduTasksOfEveryFilledBoxInTheDateRange()
        {
            using (var t = new TestForm())
            {
                // Starts at sheet row 2, as the PDU workbook has a header row; every task except A
                // and E fails one condition: B on content type, C on jurisdiction, D on its blank
                // date, and F on a date after To.
                TestForm.Write(t.Excel("Monitoring.xlsx"), "Sheet1", 2,
                    Pdu("A", "California", "Bill", "2024-03-05"), Pdu("B", "California", "Edit Content", "2024-03-06"),
                    Pdu("C", "Texas", "Bill", "2024-03-06"), Pdu("D", "California", "Bill", ""),
                    Pdu("E", "California", "Bill", "2024-03-06"), Pdu("F", "California", "Bill", "2024-03-07"));
                t.Form.Show();
                t.Get<ComboBox>("comboBox1").Text = "California";
                t.Get<ComboBox>("comboBox3").Text = "Bill";
                t.Get<CheckBox>("checkBox3").Checked = true;
                // Both ends of the range count: A is dated on the From day and E on the To day.
                Range(t, "dateTimePicker1", "dateTimePicker2", new DateTime(2024, 3, 5), new DateTime(2024, 3, 6));

                Search(t);

                var pdu = t.Get<DataGridView>("dataGridView1");
                Assert.Equal(new[] { "A", "E" }, Shown(pdu, 1));
                // Row 0 of the summary grid counts the PDU tasks shown.
                Assert.Equal(2, t.Get<DataGridView>("dataGridView5").Rows[0].Cells[1].Value);

                // From after To: the warning, and the list stays as it was
                Range(t, "dateTimePicker4", "dateTimePicker3", new DateTime(2024, 3, 9), new DateTime(2024, 3, 1));
                t.Get<ComboBox>("comboBox1").Text = "Texas";
                t.Answer(DialogResult.OK);
                Search(t);
                Assert.Equal(new[] { "Invalid Date" }, t.Answered);
                Assert.Equal(new[] { "A", "E" }, Shown(pdu, 1));
            }
        }

        [Fact]
        public void SearchShowsTheNoteTasksOfEveryFilledBoxInTheDateRange()
        {
            using (var t = new TestForm())
            {
                // Starts at sheet row 1, as the Note workbook has no header; SB 2 fails on act, SB
                // 3 on state, SB 4 on its blank date, and SB 6 by falling before From.
                TestForm.Write(t.Excel("NoteMonitoring.xlsx"), "Sheet1", 1,
                    Note("California", "SB 1", "Act 1", "2024-03-05"), Note("California", "SB 2", "Act 2", "2024-03-05"),
                    Note("Texas", "SB 3", "Act 1", "2024-03-06"), Note("California", "SB 4", "Act 1", ""),
                    Note("California", "SB 5", "Act 1", "2024-03-07"), Note("California", "SB 6", "Act 1", "2024-03-04"));
                t.Form.Show();
                // radioButton2 switches Search to the Note view, whose filter boxes are comboBox9,
                // comboBox8 and checkBox5.
                t.Get<RadioButton>("radioButton2").Checked = true;
                t.Get<ComboBox>("comboBox9").Text = "California";
                t.Get<ComboBox>("comboBox8").Text = "Act 1";
                t.Get<CheckBox>("checkBox5").Checked = true;
                // SB 1 falls on the From day and SB 5 on the To day, so only the inclusive ends
                // let both through.
                Range(t, "dateTimePicker4", "dateTimePicker3", new DateTime(2024, 3, 5), new DateTime(2024, 3, 7));

                Search(t);

                Assert.Equal(new[] { "SB 1", "SB 5" }, Shown(t.Get<DataGridView>("dataGridView4"), 1));
                // Row 1 of the summary grid counts the Note tasks shown.
                Assert.Equal(2, t.Get<DataGridView>("dataGridView5").Rows[1].Cells[1].Value);
            }
        }

        [Fact]
        public void ClearShowsEveryNoteTaskAgain()
        {
            using (var t = new TestForm())
            {
                TestForm.Write(t.Excel("NoteMonitoring.xlsx"), "Sheet1", 1,
                    Note("California", "SB 1", "Act 1", "2024-03-05"), Note("Texas", "SB 2", "Act 2", "2024-03-05"), Note("Texas", "SB 3", "Act 1", ""));
                t.Form.Show();
                t.Get<ComboBox>("comboBox9").Text = "California";
                t.Get<CheckBox>("checkBox5").Checked = true;
                Search(t);

                // Clear must show every Note task again, even SB 3 with no date, empty the state
                // box, uncheck the date box, disable its picker and restore the count to 3.
                t.Call("button13_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "SB 1", "SB 2", "SB 3" }, Shown(t.Get<DataGridView>("dataGridView4"), 1));
                Assert.Equal("", t.Get<ComboBox>("comboBox9").Text);
                Assert.False(t.Get<CheckBox>("checkBox5").Checked);
                Assert.False(t.Get<DateTimePicker>("dateTimePicker4").Enabled);
                Assert.Equal(3, t.Get<DataGridView>("dataGridView5").Rows[1].Cells[1].Value);
            }
        }

        [Fact]
        public void EachViewShowsItsListAndFilter()
        {
            using (var t = new TestForm())
            {
                t.Form.Show();
                string[] parts = { "dataGridView1", "groupBox2", "button8", "dataGridView4", "groupBox3", "button11", "dataGridView5", "groupBox4" };
                // Names of the listed controls that are visible, in list order.
                Func<string> shown = () => string.Join(" ", parts.Where(name => t.Get<Control>(name).Visible));

                Assert.Equal("dataGridView1 groupBox2 button8", shown());
                t.Get<RadioButton>("radioButton2").Checked = true;
                Assert.Equal("dataGridView4 groupBox3 button11", shown());
                t.Get<RadioButton>("radioButton3").Checked = true;
                // The summary view shows the summary grid and its group box, but no button.
                Assert.Equal("dataGridView5 groupBox4", shown());
                t.Get<RadioButton>("radioButton1").Checked = true;
                Assert.Equal("dataGridView1 groupBox2 button8", shown());
            }
        }
    }
}
