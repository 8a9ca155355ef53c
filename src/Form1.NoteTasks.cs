/*
 * Part of the main form that runs the Note task update and switches the form between its three
 * task views. The Note update is driven by button11_Click, which chains backup, cleanup, transfer,
 * comparison and save steps against workbooks under currentDirectory\Excel, reporting progress
 * through label14. The row-filtering methods open a workbook through Excel interop, gather the
 * rows to remove with Union, delete them in one call, save, then quit Excel and release the COM
 * objects. uploadBackUp restores two workbooks from the BackUp folder, and SwitchingTask shows or
 * hides controls according to the checked radio button.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.IO;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Diagnostics.CodeAnalysis;



namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Restores Data.xlsx and Tasklist.xlsx from Excel/BackUp into Excel/, replacing any copies
        /// already there; any I/O error is only reported in a message box.
        /// </summary>
        public void uploadBackUp()
        {
            string sourceFilePath = currentDirectory + "/Excel/BackUp/Data.xlsx";
            string sourceFilePath2 = currentDirectory + "/Excel/BackUp/Tasklist.xlsx";
            string destinationDirectory = currentDirectory + "/Excel/";

            try
            {
                // Path.GetFileName keeps the source name, so Excel/BackUp/Data.xlsx lands at
                // Excel/Data.xlsx.
                string destinationFilePath = Path.Combine(destinationDirectory, Path.GetFileName(sourceFilePath));
                string destinationFilePath2 = Path.Combine(destinationDirectory, Path.GetFileName(sourceFilePath2));

                // Check if the file already exists in the destination directory
                if (File.Exists(destinationFilePath))
                {


                    // Delete the existing file
                    File.Delete(destinationFilePath);
                }
                if (File.Exists(destinationFilePath2))
                {
                    // Delete the existing file
                    File.Delete(destinationFilePath2);
                }

                // Copy the file to the destination directory

                File.Copy(sourceFilePath, destinationFilePath);
                // File.Copy without an overwrite flag throws if the destination exists, which is
                // why both targets are deleted first.
                File.Copy(sourceFilePath2, destinationFilePath2);



            }
            catch (Exception ex)
            {
                // Show an error message if an exception occurs
                MessageBox.Show("Error: " + ex.Message);
            }


        }


        private void tabPage2_Click(object sender, EventArgs e)
        {
           
        }

   
        private void button10_Click(object sender, EventArgs e)
        {
            DeleteTasklistData();
            ExecuteTasklistPasting();
        }

        /// <summary>
        /// Sets the same twelve controls in every branch, so switching modes never leaves the
        /// previous mode's grid, group box or buttons showing. radioButton2 shows the Note view
        /// (dataGridView4, button11, label14), radioButton1 shows the dataGridView1 view, and when
        /// neither is checked the dataGridView5/groupBox4 view is shown.
        /// </summary>
        public void SwitchingTask()
        {
           
            if (radioButton2.Checked == true)
            {
                dataGridView1.Visible = false;
                dataGridView4.Visible = true;
                button8.Visible = false;
                button11.Visible = true;
                label14.Visible = true;
                // label14 is the progress label written during the Note update, so it is cleared
                // whenever the Note view opens.
                label14.Text = "";


                groupBox2.Visible = false;
                groupBox3.Visible = true;
                label9.Visible = false;
                button2.Enabled = false;
                button4.Enabled = false;
                dataGridView5.Visible = false;
                groupBox4.Visible = false;


            }
            else if (radioButton1.Checked == true)
            {
                dataGridView1.Visible = true;
                dataGridView4.Visible = false;
                button8.Visible = true;
                button11.Visible = false;
                label14.Visible = false;
                label9.Visible = true;
                groupBox2.Visible = true;
                groupBox3.Visible = false;
                button2.Enabled = true;
                button4.Enabled = true;
                dataGridView5.Visible = false;
                groupBox4.Visible = false;


            }
            else
            {
                dataGridView1.Visible = false;
                dataGridView4.Visible = false;
                button8.Visible = false;
                button11.Visible = false;
                label14.Visible = false;
                label9.Visible = false;
                groupBox2.Visible = false;
                groupBox3.Visible = false;
                button2.Enabled = false;
                button4.Enabled = false;
                dataGridView5.Visible = true;
                groupBox4.Visible = true;


            }
        }

        /// <summary>
        /// Only radioButton2's change event refreshes the layout here; radioButton1_CheckedChanged
        /// is empty.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            SwitchingTask();
        }


        /// <summary>
        /// Keeps only rows of NoteMonitoring.xlsx whose eighth used-range column mentions "amended"
        /// in any letter case. For example "Amended v2" is kept, "Open" is deleted, and a row with
        /// that cell empty is kept because the null check skips it.
        /// </summary>
        public void CleanExcelAmended()
        {
            // Open the workbook and worksheet
            string filePath = currentDirectory + "\\Excel\\NoteMonitoring.xlsx";
            string worksheetName = "Sheet1";

            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook workbook = excelApp.Workbooks.Open(filePath);
            Excel.Worksheet worksheet = workbook.Sheets[worksheetName];

            // Search for the specific data and get the corresponding row numbers
            Excel.Range range = worksheet.UsedRange;
            Excel.Range rowsToDelete = null;
            string specificData = "amended";
        

            // Rows are collected rather than deleted inside the loop, since deleting during
            // enumeration would shift the rows still to be visited.
            foreach (Excel.Range row in range.Rows)
            {
                // Cells on a row range are relative to that row, so [1, 8] is the eighth column of
                // the used range in the current row.
                Excel.Range cell = row.Cells[1, 8];

                if (cell.Value != null && !cell.Value.ToString().ToLower().Contains(specificData.ToLower()))
                {
                    if (rowsToDelete == null)
                        rowsToDelete = row;
                    else
                        rowsToDelete = excelApp.Union(rowsToDelete, row);
                }
            }

            // Delete the entire rows
            if (rowsToDelete != null)
            {
                // EntireRow removes whole sheet rows, not just the used-range cells, so later
                // columns do not stay behind misaligned.
                rowsToDelete.EntireRow.Delete();
            }

            // Save the workbook
            workbook.Save();

            // Clean up
            workbook.Close();
            // Quitting Excel and then releasing each COM reference lets the background Excel
            // process end; the same cleanup closes every interop method here.
            excelApp.Quit();
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(excelApp);
        }

        /// <summary>
        /// Runs the whole Note update for a user-chosen .xlsm tracker. Cancelling the dialog does
        /// nothing, and the chosen path is passed to DeleteRowsListed, DeleteMatchingRows and
        /// UpdateNoteTracker.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Excel Macro-Enabled Workbook|*.xlsm";
            openFileDialog.Title = "Select XLMS File";

            string OpenedExcelFile = "";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                OpenedExcelFile = openFileDialog.FileName; // Path of the selected file

                // If createBackUpNote returns false, the method returns before any data is deleted
                // or changed.
                if (!createBackUpNote()) //back up excel; without the backup the update stops
                {
                    return;
                }

                label14.Text = "Deleting Data...";
                DeleteNotesData();

                label14.Text = "Removing Unchecked States...";
                // Filters BackUpNote\Data.xlsx down to the states ticked in dataGridView3 before
                // TransferNoteData runs.
                CleanStateNote();

                TransferNoteData();

                

                label14.Text = "Deleting Not Amended Data...";
                CleanExcelAmended();


                label14.Text = "Loading Data...";

                // LoadNoteMonitoring runs twice: once before the comparison with the tracker and
                // again after SaveDataGridViewToExcel has written the reduced list.
                LoadNoteMonitoring();

                label14.Text = "Comparing to Note Tracker...";
                

                DeleteRowsListed(OpenedExcelFile);

                label14.Text = "Saving Not Listed Tasks...";
                SaveDataGridViewToExcel();

                label14.Text = "Reloading All Tasks...";
                LoadNoteMonitoring(); // Load note monitoring

                label14.Text = "Collecting All Available Tasks...";
                DeleteMatchingRows(OpenedExcelFile);

                label14.Text = "Saving Data...";
                UpdateNoteTracker(OpenedExcelFile); // save everything into the note tracker

                label14.Text = "Reloading Summary...";

                SummaryChecking(); // Load summary

                label14.Text = "";


                // These collection steps run after the summary reload and before the success
                // message.
                noteBillCollections();
                noteACTCollections();
                noteJXCollections();

                MessageBox.Show("Success updating Note tasks!", "Complete!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }





        /// <summary>
        /// Deletes every row on the Task sheet of BackUpNote\Data.xlsx whose first column does not
        /// contain the name of a ticked state in dataGridView3. With grid rows ("AB", True) and
        /// ("CD", False), a cell "AB-12" is kept while "CD-7" and empty cells are deleted. The
        /// match is string.Contains, so it is case-sensitive and also matches substrings.
        /// </summary>
        public void CleanStateNote()
        {
            // Open the workbook and worksheet
            string filePath = currentDirectory + "\\Excel\\BackUpNote\\Data.xlsx";
            string worksheetName = "Task";

            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook workbook = excelApp.Workbooks.Open(filePath);
            Excel.Worksheet worksheet = workbook.Sheets[worksheetName];

            // Search for the specific data and get the corresponding row numbers
            Excel.Range range = worksheet.UsedRange;
            Excel.Range rowsToDelete = null;

            label14.Text = "Removing Unchecked States...";

            int ckrow = dataGridView3.Rows.Count;

            foreach (Excel.Range row in range.Rows)
            {
                Excel.Range cell = row.Cells[1, 1];

                bool containsSpecificData = false;

                // x counts from 1 to match the row count, so the grid row read is x - 1.
                for (int x = 1; x <= ckrow; x++)
                {

                    // A ticked checkbox cell holds true, whose ToString() is "True", so only
                    // ticked states take part.
                    if (dataGridView3.Rows[x - 1].Cells[0].Value != null && dataGridView3.Rows[x - 1].Cells[1].Value.ToString() == "True")
                    {
                        if (cell.Value != null && cell.Value.ToString().Contains(dataGridView3.Rows[x - 1].Cells[0].Value.ToString()))
                        {
                            containsSpecificData = true;

                        }
                    }

                    // Stops scanning states at the first match, so one match is enough to keep the
                    // row.
                    if (containsSpecificData)
                    {
                        break;
                    }


                }

                if (!containsSpecificData)
                {// Row Modification

                    if (rowsToDelete == null)
                        rowsToDelete = row;
                    else
                        rowsToDelete = excelApp.Union(rowsToDelete, row);
                }
            }

            // Delete the entire rows
            if (rowsToDelete != null)
            {
                rowsToDelete.EntireRow.Delete();
            }

            // Save the workbook
            workbook.Save();

            // Clean up
            workbook.Close();
            excelApp.Quit();
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(excelApp);
        }

        // Function to save the DataGridView as an Excel file
        private void SaveDataGridViewToExcel()
        {


            // Replaces the contents of Sheet1 in NoteMonitoringClean.xlsx with dataGridView4, cell
            // by cell. Grid row 0, column 0 goes to Excel cell A1 because Excel indexes start at
            // 1, and no header row is written.
            string filePath = currentDirectory + "\\Excel\\NoteMonitoringClean.xlsx";

            // Open the Excel workbook and worksheet
            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook workbook = excelApp.Workbooks.Open(filePath);
            Excel.Worksheet worksheet = workbook.Worksheets["Sheet1"]; // Access the desired sheet

            // Save the DataGridView as an Excel file
            try
            {
                // Clear the worksheet
                worksheet.UsedRange.Clear();


                // Copy the data from the DataGridView to the worksheet
                for (int i = 0; i < dataGridView4.Rows.Count; i++)
                {
                    for (int j = 0; j < dataGridView4.Columns.Count; j++)
                    {
                        var cellValue = dataGridView4.Rows[i].Cells[j].Value;

                        // Each assignment is a separate interop call, so time grows with rows
                        // times columns.
                        worksheet.Cells[i + 1, j + 1] = cellValue;
                    }
                }

                workbook.Save();
            }
            finally
            {
                // Close the workbook and release the resources
                workbook.Close();
                excelApp.Quit();

                // Release any remaining references
                ReleaseObject(worksheet);
                ReleaseObject(workbook);
                ReleaseObject(excelApp);

                worksheet = null;
                workbook = null;
                excelApp = null;

                // The finally block closes, quits and forces a collection even when a write fails,
                // so the interop wrappers are finalized and Excel does not stay running.
                GC.Collect();
            }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }


        private void button12_Click(object sender, EventArgs e)
        {
            // Writes the CAAS date first and the Tasklist date second.
            WriteDateCAAS();
            WriteDateTasklist();
        }
    }
}
