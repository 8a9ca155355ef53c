using System;
using System.Linq;
using System.Windows.Forms;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        // Shows how many tasks each list shows now
        public void SummaryChecking()
        {
            dataGridView5.Rows.Clear();
            dataGridView5.Rows.Add("PDU Tasks", dataGridView1.Rows.GetRowCount(DataGridViewElementStates.Visible));
            dataGridView5.Rows.Add("Note Tasks", dataGridView4.Rows.GetRowCount(DataGridViewElementStates.Visible));
        }

        public void Filter()
        {
            int[] columns = new[] { "JX", "Editor", "CT", "BN", "AC", "Email" }.Select(name => dataGridView1.Columns[name].Index).ToArray();
            FilterRows(dataGridView1, new[] { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6 }, columns,
                checkBox3.Checked, dataGridView1.Columns["Date"].Index, dateTimePicker1.Value, dateTimePicker2.Value);
            filtered = true;
        }

        public void noteFilter()
        {
            //Note columns: 0 State, 1 Bill, 3 Act, 11 Date
            FilterRows(dataGridView4, new[] { comboBox7, comboBox8, comboBox9 }, new[] { 1, 3, 0 },
                checkBox5.Checked, 11, dateTimePicker4.Value, dateTimePicker3.Value);
        }

        public void noteclearFilter()
        {
            comboBox7.Text = "";
            comboBox8.Text = "";
            comboBox9.Text = "";
            FilterRows(dataGridView4, new ComboBox[0], new int[0], false, 0, DateTime.Today, DateTime.Today);
        }

        // Shows only the rows that hold the text of every filled box in its column and, with byDate, are dated from..to
        private void FilterRows(DataGridView dataGridView, ComboBox[] comboBoxes, int[] columns, bool byDate, int dateColumn, DateTime from, DateTime to)
        {
            CurrencyManager currencyManager = (CurrencyManager)BindingContext[dataGridView.DataSource];
            currencyManager.SuspendBinding();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                bool show = true;
                for (int i = 0; i < comboBoxes.Length; i++)
                {
                    if (comboBoxes[i].Text != "" && Convert.ToString(row.Cells[columns[i]].Value) != comboBoxes[i].Text)
                    {
                        show = false;
                    }
                }
                if (byDate)
                {
                    DateTime date;
                    show = show && DateTime.TryParse(Convert.ToString(row.Cells[dateColumn].Value), out date) && date.Date >= from.Date && date.Date <= to.Date;
                }
                row.Visible = show;
            }
            currencyManager.ResumeBinding();
        }

        public void JXCollections()
        {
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
                if (value != "" && !comboBox.Items.Contains(value))
                {
                    comboBox.Items.Add(value);
                }
            }
        }
    }
}
