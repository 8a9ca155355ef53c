using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using static System.Net.Mime.MediaTypeNames;
using System.Linq;
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Threading.Tasks;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Copies every cell of the Task used range below the existing data in Sheet1, then saves
        /// NoteMonitoring.
        /// </summary>
        public void CompareAndTransferRows()
        {
            string FileA = currentDirectory + @"\Excel\Data.xlsx";
            string FileB = currentDirectory + @"\Excel\NoteMonitoring.xlsx";

            string SheetA = "Task";
            string SheetB = "Sheet1";

            // Create Excel application object
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

            // Open the two Excel workbooks
            Microsoft.Office.Interop.Excel.Workbook workbookFileA = excelApp.Workbooks.Open(FileA);
            Microsoft.Office.Interop.Excel.Workbook workbookFileB = excelApp.Workbooks.Open(FileB);

            // Get the worksheets
            Microsoft.Office.Interop.Excel.Worksheet worksheetFileA = workbookFileA.Sheets[SheetA];
            Microsoft.Office.Interop.Excel.Worksheet worksheetFileB = workbookFileB.Sheets[SheetB];

            // Get the range of cells in the worksheets
            Microsoft.Office.Interop.Excel.Range rangeA = worksheetFileA.UsedRange;
            Microsoft.Office.Interop.Excel.Range rangeB = worksheetFileB.UsedRange;

            int rowCountA = rangeA.Rows.Count;
            int columnCountA = rangeA.Columns.Count;
            // Rows from Task, header included, start at startRowB; with 5 used rows in Sheet1 and
            // 3 in Task, rows 6 to 8 get filled. This assumes Sheet1's used range begins at row 1.
            int startRowB = rangeB.Rows.Count + 1; // Append after the existing data in FileB - Sheet1

            // Loop through each row in Excel Sheet A
            for (int rowA = 1; rowA <= rowCountA; rowA++)
            {
                // Loop through each column in Excel Sheet A
                for (int columnA = 1; columnA <= columnCountA; columnA++)
                {
                    // Get the value of the current cell in Excel Sheet A
                    dynamic cellValueA = rangeA.Cells[rowA, columnA].Value;

                    // Write the cell's value into the corresponding cell in Excel Sheet B
                    worksheetFileB.Cells[startRowB + rowA - 1, columnA].Value = cellValueA;
                }
                label14.Text = "Transfering all task: " + rowA + " out of " + rowCountA;
            }

            // Close the source Excel workbook
            workbookFileA.Close();

            // Save changes to the target Excel workbook
            workbookFileB.Save();
            workbookFileB.Close();

            // Close Excel application
            excelApp.Quit();

            // Release the COM objects
            ReleaseObject(worksheetFileA);
            ReleaseObject(worksheetFileB);
            ReleaseObject(workbookFileA);
            ReleaseObject(workbookFileB);
            ReleaseObject(excelApp);
        }

        /// <summary>
        /// Loads the first ten columns of Note Tracker, then removes grid rows whose project and
        /// designation match a row with something in its tenth column.
        /// </summary>
        private void DeleteMatchingRows(string NoteTrackerString)
        {
            // Create Excel application object
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

            // Open the Excel workbook
            Microsoft.Office.Interop.Excel.Workbook workbookFileA = excelApp.Workbooks.Open(NoteTrackerString);

            // Get the worksheet
            Microsoft.Office.Interop.Excel.Worksheet worksheetFileA = workbookFileA.Sheets["Note Tracker"];

            // Get the range of cells in the worksheet
            Microsoft.Office.Interop.Excel.Range rangeA = worksheetFileA.UsedRange;

            // Create a DataTable to store values from Excel Sheet A
            System.Data.DataTable dataTableA = new System.Data.DataTable();

            // Add columns to DataTable
            for (int i = 1; i <= 10; i++)
            {
                // Row 1 supplies the column names, so each of the first ten header cells must be
                // non-empty and distinct, or adding the column throws.
                dataTableA.Columns.Add(rangeA.Cells[1, i].Value.ToString());
            }

            // Loop through each row in Excel Sheet A and copy values to DataTable for the first 10 columns
            for (int rowA = 2; rowA <= rangeA.Rows.Count; rowA++)
            {
                // Rows with an empty first cell are skipped.
                if (rangeA.Cells[rowA, 1].Value != null)
                {
                    System.Data.DataRow newRow = dataTableA.NewRow();
                    for (int columnA = 1; columnA <= 10; columnA++)
                    {
                        newRow[columnA - 1] = rangeA.Cells[rowA, columnA].Value;
                        if(rangeA.Cells[rowA, columnA].Value != null)
                        {
                            label14.Text = "Adding tasks: " + rangeA.Cells[rowA, columnA].Value.ToString();
                        }
                    }
                    dataTableA.Rows.Add(newRow);
                }
            }

            // Close the Excel workbook
            workbookFileA.Close();

            // Close Excel application
            excelApp.Quit();

            for (int i = 0; i <= dataGridView4.Rows.Count - 1; i++)
            {
                DataGridViewRow dgve = dataGridView4.Rows[i];
                if (dgve.Cells[2].Value != null)
                {
                    label14.Text = "Comparing Note Tracker...";
                    string TotalProject = dgve.Cells[2].Value.ToString();
                    // Column 7 must hold a value whenever column 2 does, since ToString is called
                    // without a null check.
                    string TaskDesignation = dgve.Cells[7].Value.ToString();
                    // Compare Excel data with DGVE values
                    bool shouldDelete = false;

                    foreach (System.Data.DataRow row in dataTableA.Rows)
                    {
                        // Grid column 2 pairs with table column 1, and grid column 7 with table
                        // column 6; both comparisons are exact and case-sensitive.
                        string excelTotalProject = row[1].ToString(); // Assuming excel Sheet has Total Project in the second column
                        string excelTaskDesignation = row[6].ToString();

                        // Rows with a blank tenth column never cause a deletion.
                        if (TotalProject == excelTotalProject && TaskDesignation == excelTaskDesignation && row[9].ToString()!="")
                        {
                            shouldDelete = true;
                            break; // No need to continue checking further rows
                        }
                    }

                    if (shouldDelete)
                    {
                        dataGridView4.Rows.RemoveAt(i);
                        // RemoveAt shifts later rows up one index, so the same index is checked
                        // again; the loop bound reads Rows.Count afresh each pass.
                        i--; // Decrement the counter to adjust for the removed row
                    }
                }
            }
        }
    }
}
