/*
 * Loads the first worksheet of Monitoring.xlsx into a DataTable that is shown in dataGridView1,
 * using the sheet's first row as column names. The button7 handler first builds the stateChecked
 * summary from dataGridView3, then asks for confirmation. Only on OK does it write that grid into
 * the second sheet of Data.xlsx and run the collection steps, the date write and the date read in
 * a fixed order. Every Excel call starts its own Excel instance and closes it before returning.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        public void ExcelTransfer()
        {
            string excelPath = currentDirectory + "\\Excel\\Monitoring.xlsx";

            System.Data.DataTable dtCell = new System.Data.DataTable();
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Workbook xlWorkBook = null;

            try
            {
                Worksheet xlWorkSheet;
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlWorkBook = xlApp.Workbooks.Open(excelPath);
                xlWorkSheet = (Worksheet)xlWorkBook.Sheets.get_Item(1);

                Range xlRange = xlWorkSheet.UsedRange;

                //get horizontal and vertical counts of the excel
                int hrztlCount = xlRange.Rows.Count;
                int vrtlCount = xlRange.Columns.Count;

                for (int i = 1; i <= hrztlCount; i++)
                {
                    for (int j = 1; j <= vrtlCount; j++)
                    {
                        // Each header cell becomes a column name, so an empty header cell or a
                        // repeated name throws and ends the import through the catch below.
                        dtCell.Columns.Add(xlRange.Cells[i, j].Value2.ToString());
                    }
                    // Stops after the first row, so this outer loop runs exactly once and only row
                    // 1 supplies headers.
                    break;
                }

                //put the excel values to datatable (dtCell)
                for (int k = 2; k <= hrztlCount; k++)
                {
                    DataRow dr = dtCell.NewRow();

                    // l is the 1-based Excel column and dr_col the 0-based DataRow index, so Excel
                    // column 3 fills dr[2].
                    for (int l = 1, dr_col = 0; l <= vrtlCount; l++, dr_col++)
                    {
                        if (xlRange.Cells[k, l] != null && xlRange.Cells[k, l].Value2 != null)
                        {
                            dr[dr_col] = xlRange.Cells[k, l].Value2.ToString();
                        }
                        else
                        {
                            // Empty cells are stored as "" so every row has a value in each
                            // column.
                            dr[dr_col] = "";
                            continue;
                        }
                    }

                    dtCell.Rows.Add(dr);
                }

                dataGridView1.DataSource = dtCell;

                // Forces a collection and waits for finalizers before the explicit releases, so no
                // leftover runtime wrappers keep Excel objects alive.
                GC.Collect();
                GC.WaitForPendingFinalizers();


                ReleaseObject(xlRange);
                ReleaseObject(xlWorkSheet);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }       
            finally
            {
                // Closed also when the sheet could not be read
                xlWorkBook?.Close();
                ReleaseObject(xlWorkBook);

                xlApp?.Quit();
                ReleaseObject(xlApp);
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            stateStringUpdate();

            // stateChecked must be rebuilt by the call above before it is shown here; Cancel
            // leaves everything untouched.
            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show("Are you sure you want to proceed updating CAAS?" + Environment.NewLine + stateChecked, "Confirmation CAAS", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.OK)
            {
                // The grid is written to Data.xlsx before scraping and region collection begin.
                SaveSettings();

                ScrapeTasks();

                RegionCollect();

                System.Windows.Forms.MessageBox.Show("Updating Done", "Update Success!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                WriteDateCAAS();

                ReadDateCAAS();
            }

        }
        public void stateStringUpdate()
        {
            stateChecked = "State to Collect:" + Environment.NewLine;
            // j counts from 1, so rows are read at j - 1; rows whose first cell is null are
            // skipped.
            for (int j = 1, x = dataGridView3.Rows.Count; j <= x; j++)
            {
                if (dataGridView3.Rows[j - 1].Cells[0].Value != null)
                {
                    // Column 1 holds a checkbox compared as the text "True". Rows ("A", True) and
                    // ("B", False) give "State to Collect:", then "-A".
                    if (dataGridView3.Rows[j - 1].Cells[1].Value.ToString() == "True")
                    {
                        stateChecked = stateChecked + "-" + dataGridView3.Rows[j - 1].Cells[0].Value.ToString() + Environment.NewLine;
                    }
                }
            }
        }

        public void SaveSettings()
        {
            string excelPath = currentDirectory + "\\Excel\\Data.xlsx";

            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            Workbook xlWorkBook = xlApp.Workbooks.Open(excelPath);
            // Sheets[2] is the workbook's second sheet.
            Worksheet xlWorkSheet = xlWorkBook.Sheets[2];

            try
            {
                for (int i = 0, rowCount = dataGridView3.Rows.Count; i < rowCount; i++)
                {
                    for (int j = 0; j < dataGridView3.Columns.Count; j++)
                    {
                        if (j != 1)
                        {
                            // Grid cell (i, j) goes to Excel cell (i + 1, j + 1), so the grid is
                            // written from A1 with no header row.
                            xlWorkSheet.Cells[i + 1, j + 1] = dataGridView3.Rows[i].Cells[j].Value;
                        }
                        else
                        {
                            // The checkbox column is stored as "Y" or "N" rather than True or
                            // False.
                            if (dataGridView3.Rows[i].Cells[j].Value.ToString() == "True")
                            {
                                xlWorkSheet.Cells[i + 1, j + 1] = "Y";
                            }
                            else
                            {
                                xlWorkSheet.Cells[i + 1, j + 1] = "N";
                            }
                        }
                    }
                }

                xlWorkBook.Save();
            }
            finally
            {
                // Excel is closed also when the settings could not be saved
                xlWorkBook.Close();
                xlApp.Quit();

                // Releases run in the order sheet, workbook, application, after the workbook is
                // closed and Excel has quit.
                ReleaseObject(xlWorkSheet);
                ReleaseObject(xlWorkBook);
                ReleaseObject(xlApp);
            }
        }
    }
}
