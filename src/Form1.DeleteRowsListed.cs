using System;
using System.Data;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using System.Runtime.Remoting.Channels;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using Font = System.Drawing.Font;
using DataTable = System.Data.DataTable;
using SeleniumExtras.WaitHelpers;
using OpenQA.Selenium.Support.UI;
using Keys = OpenQA.Selenium.Keys;
using Cookie = OpenQA.Selenium.Cookie;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        private void DeleteRowsListed(string NoteTrackerString)
        {

            #region Note Tracker
            //Import Note tracker
            Microsoft.Office.Interop.Excel.Application excelApp1 = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook excelWorkbook1 = excelApp1.Workbooks.Open(NoteTrackerString);

            // Cells indices below are relative to UsedRange, so row 1 is the first used row, not
            // necessarily sheet row 1.
            Microsoft.Office.Interop.Excel.Range excelRange1 = excelWorkbook1.Sheets["Note Tracker"].UsedRange;


            DataTable NTDatatable = new DataTable();

            //add columns to the empty datatable based on the first 9 columns
            for (int i = 1; i <= 9; i++)
            {
                {
                    // Header cells 1–9 must be non-empty and distinct, or ToString or Columns.Add
                    // throws.
                    NTDatatable.Columns.Add(excelRange1.Cells[1, i].Value.ToString());
                }
            }

            //adding excel data to Note Tracker to the Datatable
            for (int row = 2; row <= excelRange1.Rows.Count; row++)
            {
                // Rows with an empty first cell are skipped.
                if (excelRange1.Cells[row, 1].Value != null)
                {
                    DataRow datarow = NTDatatable.NewRow();

                    for (int i = 1; i <= 9; i++)
                    {
                        datarow[i - 1] = excelRange1.Cells[row, i].Value;

                        //Label14.Text showing the tasks that are needed to be added exists in Note Tracker
                        if (excelRange1.Cells[row, i].Value != null)
                        {
                            // The label ends up showing the last non-empty cell read.
                            label14.Text = "Adding tasks: " + excelRange1.Cells[row, i].Value.ToString();
                        }

                    }
                    NTDatatable.Rows.Add(datarow);

                }


            }
            // The workbook is closed before comparing; the DataTable already holds every value
            // needed.
            excelWorkbook1.Close();
            excelApp1.Quit();
            #endregion Note Tracker

            //comparing the datagridview rows with the note tracker datatable
            for (int i = 0; i <= dataGridView4.Rows.Count - 1; i++)
            {
                if (dataGridView4.Rows[i].Cells[2].Value != null)
                {
                    label14.Text = "Comparing Note Tracker...";
                    string Column_2 = dataGridView4.Rows[i].Cells[2].Value.ToString();
                    string Column_8 = dataGridView4.Rows[i].Cells[7].Value.ToString();

                    bool IsDeleted = false;
                    // Compare each Datagridview row to the Note Tracker Datatable
                    foreach (DataRow row in NTDatatable.Rows)
                    {
                        // Note Tracker columns 2 and 7 are matched against grid cells 2 and 7;
                        // both must be equal for a match.
                        string ColumnData_1 = row[1].ToString();
                        string ColumnData_6 = row[6].ToString();
                        // Check if the row exists in the Note Tracker
                        if (Column_2 == ColumnData_1 && Column_8 == ColumnData_6)
                        {
                            // Row exists in the Note Tracker, delete it from DataGridView
                            IsDeleted = true;
                            break; // Exit the loop since we found a match
                        }
                    }
                    // RemoveAt shifts the next row into index i, so i is stepped back to check
                    // that row too; the loop bound re-reads Rows.Count each pass.
                    if (IsDeleted)
                    {
                        // Delete the row from the DataGridView
                        dataGridView4.Rows.RemoveAt(i);
                        // Adjust the loop index to account for the deleted row
                        i--;
                    }
                }
            }
        }
    }
}
