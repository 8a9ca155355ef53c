/*
 * Filters two task grids and keeps their drop-down choices and a count of shown rows. Filter()
 * narrows the PDU grid by rebuilding the RowFilter of its bound DataTable's DefaultView from six
 * combo boxes and an optional date range. noteFilter() shows or hides each row of dataGridView4
 * one by one instead. Both filters share InDateRange, and FillFilterList fills every combo with
 * one column's values. SummaryChecking counts only visible rows, so it reflects a filter only when
 * called after it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        // Shows how many tasks each list shows now
        public void SummaryChecking()
        {
            // Cleared first so repeated calls replace the two summary rows instead of adding more.
            dataGridView5.Rows.Clear();
            dataGridView5.Rows.Add("PDU Tasks", dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible));
            dataGridView5.Rows.Add("Note Tasks", dataGridView4.Rows.GetRowCount(DataGridViewElementStates.Visible));
        }

        // Shows the PDU tasks that hold the text of every filled box and, with the date range, are dated from..to
        public void Filter()
        {
            // The grid must be bound to a DataTable, since the cast and the DefaultView below
            // depend on it.
            DataTable table = (DataTable)dataGridView1.DataSource;
            ComboBox[] comboBoxes = { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6 };
            // Parallel to comboBoxes: box i filters the column named at index i, so both arrays
            // keep the same order and length.
            string[] columns = { "JX", "Editor", "CT", "BN", "AC", "Email" };
            // Starting from "true" lets every condition be added with " AND "; with no box filled
            // and no date range, the filter "true" shows all rows.
            string rowFilter = "true";

            for (int i = 0; i < comboBoxes.Length; i++)
            {
                if (comboBoxes[i].Text != "")
                {
                    // Matches exactly. Doubling quotes escapes the literal, so O'Neil gives
                    // [Editor] = 'O''Neil'.
                    rowFilter += " AND [" + columns[i] + "] = '" + comboBoxes[i].Text.Replace("'", "''") + "'";
                }
            }

            if (checkBox3.Checked)
            {
                //the Date column holds text: keep the texts that are a day in the range
                string dates = "false";
                // Scans every row of the table, not just the shown ones. The expression cannot
                // compare date texts as dates, so each in-range text becomes an equality term,
                // e.g. dates = "false OR [Date] = '2/3/2024'".
                foreach (DataRow row in table.Rows)
                {
                    if (InDateRange(row["Date"], dateTimePicker1.Value, dateTimePicker2.Value))
                    {
                        dates += " OR [Date] = '" + row["Date"].ToString().Replace("'", "''") + "'";
                    }
                }
                rowFilter += " AND (" + dates + ")";
            }

            // Replaces any earlier RowFilter rather than narrowing it.
            table.DefaultView.RowFilter = rowFilter;
            filtered = true;
        }

        // Shows the Note tasks that hold the text of every filled box and, with the date range, are dated from..to
        public void noteFilter()
        {
            //Note columns: 0 State, 1 Bill, 3 Act, 11 Date
            ComboBox[] comboBoxes = { comboBox9, comboBox7, comboBox8 };
            // Parallel to comboBoxes: comboBox9 checks column 0, comboBox7 column 1, comboBox8
            // column 3; the note list methods below use the same indices.
            int[] columns = { 0, 1, 3 };

            foreach (DataGridViewRow row in dataGridView4.Rows)
            {
                // dateTimePicker4 is the start and dateTimePicker3 the end; a date that does not
                // parse hides the row while checkBox5 is ticked.
                bool show = !checkBox5.Checked || InDateRange(row.Cells[11].Value, dateTimePicker4.Value, dateTimePicker3.Value);
                for (int i = 0; i < comboBoxes.Length; i++)
                {
                    // Convert.ToString turns an empty cell into "", which fails any filled box;
                    // the comparison is exact and case-sensitive.
                    if (comboBoxes[i].Text != "" && Convert.ToString(row.Cells[columns[i]].Value) != comboBoxes[i].Text)
                    {
                        show = false;
                    }
                }
                row.Visible = show;
            }
        }

        /// <summary>
        /// Leaves checkBox5 and the pickers as they are, so a later noteFilter still applies the
        /// date range if it is ticked.
        /// </summary>
        public void noteclearFilter()
        {
            comboBox7.Text = "";
            comboBox8.Text = "";
            comboBox9.Text = "";

            foreach (DataGridViewRow row in dataGridView4.Rows)
            {
                row.Visible = true;
            }
        }

        // Whether a date's text is a day from..to
        private static bool InDateRange(object value, DateTime from, DateTime to)
        {
            DateTime date;
            // Only the day counts, and both ends are inclusive: from 1 March 10:00 still admits "1
            // March 08:00". Null gives "", which fails to parse.
            return DateTime.TryParse(Convert.ToString(value), out date) && date.Date >= from.Date && date.Date <= to.Date;
        }

        public void JXCollections()
        {
            // PDU lists find their column by name; the note lists below use fixed indices.
            FillFilterList(comboBox1, dataGridView1, dataGridView1.Columns["JX"].Index);
        }

        public void EditorCollections()
        {
            FillFilterList(comboBox2, dataGridView1, dataGridView1.Columns["Editor"].Index);
        }

        public void CTCollections()
        {
            FillFilterList(comboBox3, dataGridView1, dataGridView1.Columns["CT"].Index);
        }

        public void BNCollections()
        {
            FillFilterList(comboBox4, dataGridView1, dataGridView1.Columns["BN"].Index);
        }

        public void ACCollections()
        {
            FillFilterList(comboBox5, dataGridView1, dataGridView1.Columns["AC"].Index);
        }

        public void setEmails()
        {
            FillFilterList(comboBox6, dataGridView1, dataGridView1.Columns["Email"].Index);
        }

        public void noteBillCollections()
        {
            FillFilterList(comboBox7, dataGridView4, 1);
        }

        public void noteACTCollections()
        {
            FillFilterList(comboBox8, dataGridView4, 3);
        }

        public void noteJXCollections()
        {
            FillFilterList(comboBox9, dataGridView4, 0);
        }

        // Fills a filter box's drop-down list with the distinct non-empty values of one column
        private void FillFilterList(ComboBox comboBox, DataGridView dataGridView, int column)
        {
            comboBox.Items.Clear();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                string value = Convert.ToString(row.Cells[column].Value);
                // Empty cells are skipped, duplicates are compared case-sensitively, and items
                // keep the order of their first appearance in the grid.
                if (value != "" && !comboBox.Items.Contains(value))
                {
                    comboBox.Items.Add(value);
                }
            }
        }
    }
}
