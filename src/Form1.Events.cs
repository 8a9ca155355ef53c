/*
 * Holds Form1's handlers for copying note rows between Excel workbooks, filtering notes, and
 * storing and showing last-update times. UpdateNoteTracker starts its own Excel instance and reads
 * the used range of Sheet1 in NoteMonitoringClean.xlsx. It finds the first row of the caller's
 * "Note Tracker" sheet whose first two cells are empty, and appends the copied rows there. It
 * keeps the running row count in the shared NoteAllTasks field and reports progress through
 * label14 and label15. The date helpers overwrite or read small text files under the Excel folder,
 * and the Read methods put the whole file text into label27 and label26.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;
using OpenQA.Selenium;
using OpenQA.Selenium.Support.UI;
using System.Runtime.InteropServices;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        // Custom method

        // Update the Note Tracker sheet with Note items
        public void UpdateNoteTracker(string NoteString)
        {
            // Load the Excel application  
            string WorkingPath = currentDirectory + "\\Excel\\NoteMonitoringClean.xlsx";
            // The workbook at NoteString is the destination: its "Note Tracker" sheet is written
            // to and saved. The clean workbook is only read.
            string sourceFilePath = NoteString;
            string sourceSheetName = "Sheet1";
            string NoteSheetName = "Note Tracker";
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

            // Open the workbook and get the Note Tracker sheet
            Microsoft.Office.Interop.Excel.Workbook workbookNoteTask = excelApp.Workbooks.Open(WorkingPath);
            Microsoft.Office.Interop.Excel.Workbook workbookNote = excelApp.Workbooks.Open(sourceFilePath);
            Microsoft.Office.Interop.Excel.Worksheet sourceSheet = workbookNoteTask.Sheets[sourceSheetName];
            Microsoft.Office.Interop.Excel.Worksheet NoteSheet = workbookNote.Sheets[NoteSheetName];

            // Select all data as array in the source sheet
            Microsoft.Office.Interop.Excel.Range dataRange = sourceSheet.UsedRange;
            Microsoft.Office.Interop.Excel.Range NoteTrackerDataRange = NoteSheet.UsedRange;

            try
            {
                // details of the data
                int dataRangeRowCount = dataRange.Rows.Count;
                int dataRangeColCount = dataRange.Columns.Count;

                // Row numbers here are 1-based, following Excel's Cells indexing.
                int NoteTrackerIndexSheet = 0;

                bool NoteTrackerIndexSheetFound = false;

                int rowIndex = 0;

                // The scan steps down one row at a time and stops at the first row whose columns A
                // and B are both null. For example, if rows 1 to 9 hold data and row 10 is blank
                // in A and B, NoteAllTasks becomes 10.
                while (!NoteTrackerIndexSheetFound)
                {
                    // Retrieve the first column of the tracker row
                    var value1 = NoteSheet.Cells[rowIndex + 1, 1].Value;

                    // Check if the first two columns of the row are empty
                    if (value1 == null && NoteSheet.Cells[rowIndex + 1, 2].Value == null)
                    {
                        NoteTrackerIndexSheetFound = true;
                        NoteAllTasks = rowIndex + 1;
                    }

                    rowIndex++;
                }

                // NoteAllTasks is a class field, so the first free row stays visible to other code
                // after this method returns.
                NoteTrackerIndexSheet = NoteAllTasks;

                // run a loop from the first column to the last and set the value to the note tracker
                for (int i = 1; i <= dataRangeRowCount; i++)
                {
                    for (int j = 1; j <= dataRangeColCount; j++)
                    {
                        // Cells is relative to the used range's top-left cell, and the column is
                        // read at j + 1. So source column 2 lands in destination column 1, and the
                        // loop's last step reads the column just past the used range.
                        var oValue = dataRange.Cells[i, j + 1].Value;

                        // Source row i goes to destination row start + i - 1. With a start of 10
                        // and three source rows, rows 10, 11 and 12 are written.
                        NoteSheet.Cells[NoteTrackerIndexSheet + i - 1, j].Value = oValue;
                    }

                    label14.Text = "Transfering all task: " + i.ToString() + " out of " + dataRangeRowCount.ToString();
                    // NoteAllTasks advances once per copied row, so it ends one past the last
                    // written row. In the example above it ends at 13, the next free row.
                    NoteAllTasks++;
                    label15.Text = NoteAllTasks.ToString();
                }

                // Only the destination workbook is saved. The source workbook is closed afterwards
                // without being changed.
                workbookNote.Save();
            }
            finally
            {
                // Close the workbook, also when the transfer fails
                workbookNoteTask.Close();
                workbookNote.Close();
                // Quitting Excel before the references are released ends the instance that this
                // method started.
                excelApp.Quit();

                // Release Excel refs
                ReleaseObject(dataRange);
                ReleaseObject(NoteTrackerDataRange);
                ReleaseObject(sourceSheet);
                ReleaseObject(NoteSheet);
                ReleaseObject(workbookNoteTask);
                ReleaseObject(workbookNote);
                ReleaseObject(excelApp);
            }
        }




        //Events

        //Search form codes
        private void checkBox5_CheckedChanged(object sender, EventArgs e)
        {
            // The date pickers accept input only while checkBox5 is ticked.
            if (checkBox5.Checked)
            {
                dateTimePicker3.Enabled = true;
                dateTimePicker4.Enabled = true;
            }

            else
            {
                dateTimePicker3.Enabled = false;
                dateTimePicker4.Enabled = false;
            }
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // The date-range check applies only when checkBox3 is ticked. Otherwise noteFilter
            // runs with no date validation.
            if (checkBox3.Checked)
            {
                // Check for valid date range
                if (dateTimePicker4.Value <= dateTimePicker3.Value)
                {
                    Filter();
                    SummaryChecking();
                }

                else
                {
                    MessageBox.Show("'TO' Date must be later or equal to 'FROM' Date!", "Invalid Date", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            else
            {
                noteFilter();
                SummaryChecking();
            }
        }

        private void button13_Click(object sender, EventArgs e)
        {
            // Setting Checked to false raises CheckedChanged when the value actually changes, so
            // an attached handler disables the date pickers before the filter is cleared.
            checkBox5.Checked = false;
            noteclearFilter();
            SummaryChecking();
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            SwitchingTask();
        }

        private void label26_Click(object sender, EventArgs e)
        {

        }

        // Taking down and read update time of task list and database
        public void WriteDateTasklist()
        {
            string filePath = currentDirectory + "/Excel/Tasklist Date.txt";
            // DateTime.Now.ToString() uses the current culture's format, so the stored text
            // depends on the machine's regional settings.
            string content = "Taklist Last Update: " + DateTime.Now.ToString();

            try
            {
                // This StreamWriter constructor overwrites the file, so only the latest timestamp
                // is kept.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(filePath))
                {
                    writer.Write(content);
                }
            }
            catch (Exception ex)
            {
                // Write errors are shown to the user and not thrown, so callers carry on even if
                // the timestamp was not saved.
                MessageBox.Show("Error writing to the Notepad file: " + ex.Message);
            }
        }

        public void WriteDateCAAS()
        {
            string filePath = currentDirectory + "/Excel/CAAS Date.txt";
            string content = "CAAS Last Update: " + DateTime.Now.ToString();

            try
            {
                // This overwrites the file like the task-list writer does, so only the newest CAAS
                // timestamp remains.
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(filePath))
                {
                    writer.Write(content);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error writing to the Notepad file: " + ex.Message);
            }
        }

        public void ReadDateTasklist()
        {
            string filePath = currentDirectory + "/Excel/Tasklist Date.txt";

            try
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(filePath))
                {
                    // The whole file, prefix included, becomes the label text without any parsing,
                    // so the label shows exactly what the matching Write method stored.
                    string content = reader.ReadToEnd();
                    label27.Text = content;
                }
            }
            catch (Exception ex)
            {
                // A missing file, for example before the first WriteDateTasklist, ends up in this
                // message box, and label27 keeps its old text.
                MessageBox.Show("Error reading from the Notepad file: " + ex.Message);
            }
        }

        public void ReadDateCAAS()
        {
            string filePath = currentDirectory + "/Excel/CAAS Date.txt";

            try
            {
                using (System.IO.StreamReader reader = new System.IO.StreamReader(filePath))
                {
                    string content = reader.ReadToEnd();
                    label26.Text = content;
                }
            }
            catch (Exception ex)
            {
                // A missing or unreadable file is reported here, and label26 keeps its old text.
                MessageBox.Show("Error reading from the Notepad file: " + ex.Message);
            }
        }

        private void button17_Click(object sender, EventArgs e)
        {
            Form3 Form3 = new Form3();
            // ShowDialog blocks this handler until Form3 is closed.
            Form3.ShowDialog();
        }

        private void button16_Click(object sender, EventArgs e)
        {
        }

        private void button15_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose (disposing is
            // true), not when called from a finalizer, where managed objects must not be touched.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
