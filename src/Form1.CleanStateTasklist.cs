/*
 * Filters the Tasklist backup workbook in Excel so that only rows matching a state ticked in
 * dataGridView3 stay. Each row of the sheet's used range is compared with every ticked grid row.
 * Rows that match none of them are gathered into one range and deleted in a single call. The
 * workbook is then saved and Excel is shut down.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        public void CleanStateTasklist()
        {
            // The workbook path is built from currentDirectory, so it depends on the folder the
            // application runs from.
            string path = currentDirectory + "\\Excel\\BackUp\\Tasklist.xlsx";
            string sheetName = "Sheet1";

                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                Workbook workbook = excelApp.Workbooks.Open(path, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                Worksheet worksheet = workbook.Sheets[sheetName];
                Microsoft.Office.Interop.Excel.Range range = worksheet.UsedRange;
                Microsoft.Office.Interop.Excel.Range rowsToDelete = null;
                int uncheckCount = dataGridView3.Rows.Count;

                // The method pauses here for five seconds before it reads any cells.
                Thread.Sleep(TimeSpan.FromSeconds(5));
                int index = 0;
                // If A2 holds "PDU" or "Edit Content", no rows are marked, and the workbook is
                // saved unchanged.
                if (worksheet.Cells[2, 1].Value != "PDU" && worksheet.Cells[2, 1].Value != "Edit Content")
                {
                    
                    foreach (Microsoft.Office.Interop.Excel.Range row in range.Rows)
                    {
                        // index starts at 0, so the label shows how many rows were finished before
                        // the current one.
                        label9.Text = "Removing Unchecked States: " + index.ToString() + " of " + range.Rows.Count.ToString();

                        Microsoft.Office.Interop.Excel.Range cell = row.Cells[1, 1];
                        bool removeRow = false;

                        for (int i = 1; i <= uncheckCount; i++)
                        {
                            // Only grid rows whose second column reads "True" take part in the
                            // match.
                            if (this.dataGridView3.Rows[i - 1].Cells[0].Value != null && this.dataGridView3.Rows[i - 1].Cells[1].Value.ToString() == "True")
                            {
                                // The code must appear between "| " and " |". For example, "X | CA
                                // | Y" matches a grid code of "CA".
                                if (cell.Value != null && dataGridView3.Rows[i - 1].Cells[3].Value != null && cell.Value.ToString().Contains("| " + dataGridView3.Rows[i - 1].Cells[3].Value.ToString() + " |"))
                                {
                                    removeRow = true;
                                    break; // Exit the loop if a condition for removal is met
                                }
                            }
                        }

                        // Here removeRow true means the row is kept. Rows with no match, including
                        // a header row, are gathered for deletion.
                        if (!removeRow)
                        {
                            if (rowsToDelete == null)
                            {
                                rowsToDelete = row;
                            }
                            else
                            {
                                // Union gathers the rows so deletion happens once, after the loop
                                // has finished going through range.Rows.
                                rowsToDelete = excelApp.Union(rowsToDelete, row);
                            }
                        }

                        index++;
                    }
                }

                // Delete the rows to remove
                if (rowsToDelete != null)
                {
                    rowsToDelete.EntireRow.Delete(Type.Missing);
                }

                // Save the workbook
                workbook.Save();

                // Close the workbook and release COM objects
                workbook.Close(Type.Missing, Type.Missing, Type.Missing);
                excelApp.Quit();
                ReleaseObject(worksheet);
                ReleaseObject(workbook);
                ReleaseObject(excelApp);
           
        }
    }
}
