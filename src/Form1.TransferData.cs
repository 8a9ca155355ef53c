/*
 * Reworks an exported task list workbook and copies it into a monitoring workbook through Excel
 * interop. ChangeColumn rearranges Sheet1 of Tasklist.xlsx in place, and TransferData copies that
 * sheet's used range cell by cell into Sheet1 of Monitoring.xlsx, so the rearranged layout reaches
 * the monitoring sheet only if ChangeColumn ran first. Each method starts its own Excel instance,
 * saves, quits, passes its COM objects to ReleaseObject and reports progress in label9.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Edge;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using System.Security.AccessControl;
using Microsoft.SqlServer.Server;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        public void ChangeColumn()
        {
            label9.Text = "Arranging Columns...";
            string path = currentDirectory + @"\Excel\BackUp\Tasklist.xlsx";
            string sheetName = "Sheet1";
            string col1 = "E";
            string col2 = "G";
            string col3 = "H";
            string col4 = "I";
            string col5 = "J";
            string col6 = "K";

            //Open the Excel application
            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook workbook = excelApp.Workbooks.Open(path);
            Excel.Worksheet worksheet = workbook.Sheets[sheetName];

            // Get the range of columns
            Excel.Range col1Range = worksheet.Columns[col1];
            Excel.Range col2Range = worksheet.Columns[col2];
            Excel.Range col3Range = worksheet.Columns[col3];
            Excel.Range col4Range = worksheet.Columns[col4];
            Excel.Range col5Range = worksheet.Columns[col5];
            Excel.Range col6Range = worksheet.Columns[col6];

            // A2 already holding "PDU" or "Edit Content" marks a sheet that was rearranged before,
            // so it is only saved; this keeps a repeated call from moving and inserting columns a
            // second time.
            if (worksheet.Cells[2, 1].Value != "PDU" && worksheet.Cells[2, 1].Value != "Edit Content")
            {
                // Swap the columns
                col4Range.Cut(col3Range);
                col6Range.Cut(col1Range);
                col5Range.Cut(col2Range);

                // Insert new column at A
                worksheet.Columns["A"].Insert(Excel.XlInsertShiftDirection.xlShiftToRight);

                // Insert new column at C
                worksheet.Columns["C"].Insert(Excel.XlInsertShiftDirection.xlShiftToRight);

                // After the two inserts, the original column A sits in B, because the insert at C
                // lies to the right of it.
                var rowCount = worksheet.UsedRange.Rows.Count;

                Excel.Range columnB = worksheet.Range["B1:B" + rowCount];

                // A multi-cell range returns a 1-based two-dimensional array, so values[rows, 1]
                // matches sheet row rows when the used range begins at row 1.
                object[,] values =columnB.Value;

               //Change the label to PDU
                if (rowCount > 1)
                {
                    for (int rows = 1; rows <= rowCount; rows++)
                    {
                        // Only rows whose trimmed original first cell reads "Edit Content" keep
                        // that tag in the new column A; every other row, including the header and
                        // blank rows, gets "PDU".
                        if (values[rows, 1]?.ToString().Trim() != "Edit Content")
                        {
                            worksheet.Cells[rows, 1].Value = "PDU";
                        }
                         else
                        {
                            worksheet.Cells[rows, 1].Value = "Edit Content";
                    
                        }
                    

                    }
                }
                
            }
            // Save the changes
            workbook.Save();

            // Close the workbook and the Excel application
            workbook.Close(Type.Missing, Type.Missing, Type.Missing);
            // The workbook is closed and Excel quit before the COM references are handed to
            // ReleaseObject.
            excelApp.Quit();

            // Release the COM objects
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(excelApp);
        }

        /// <summary>
        /// Copies every cell of the task list's used range into the monitoring sheet, placing
        /// source row i at destination row valueToInsert + i.
        /// </summary>
        public void TransferData()
        {
            string excelFilePath1 = currentDirectory + @"\Excel\BackUp\Tasklist.xlsx";
            string destinationWorkbookPath = currentDirectory + @"\Excel\Monitoring.xlsx";
            string sourceSheetName = "Sheet1"; // Change to the desired sheet name
            string destinationSheetName = "Sheet1"; // Change to the desired sheet name

            // Instantiate Excel and open the source workbook
            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook sourceWorkbook1 = excelApp.Workbooks.Open(excelFilePath1);
            Excel.Workbook destinationWorkbook = excelApp.Workbooks.Open(destinationWorkbookPath);

            // Get the sheets from the source and destination workbooks
            Excel.Worksheet sourceSheet = sourceWorkbook1.Sheets[sourceSheetName];
            Excel.Worksheet destinationSheet = destinationWorkbook.Sheets[destinationSheetName];

            Excel.Range sourceRange1 = sourceSheet.UsedRange;
            Excel.Range destinationRange = destinationSheet.UsedRange;

            int rowCount1 = sourceRange1.Rows.Count;
            int colCount1 = sourceRange1.Columns.Count;

            int rowCount2 = destinationRange.Rows.Count;
            int valueToInsert = 0;
            // Unchecked means append: with 10 used destination rows the offset is 10, so source
            // row 1 lands in row 11. Checked writes from row 2 over the existing rows, keeping row
            // 1, and rows past the copied block keep their old values.
            if (checkBox4.Checked == false)
            {
               valueToInsert = rowCount2;
            }
            else
            {
                valueToInsert = 1;
            }

            // Paste the copied data to the end of the destination sheet
            for (int i = 1; i <= rowCount1; i++)
            {
                for (int j = 1; j <= colCount1; j++)
                {
                    // Source cells are indexed within the used range, while destination cells use
                    // absolute sheet positions, so both match only when the used range starts at
                    // A1.
                    var cellValue = sourceRange1.Cells[i, j].Value;
                    destinationSheet.Cells[valueToInsert+ i, j].Value = cellValue;
                }
                // Progress is shown per copied row, not per cell.
                label9.Text = "Transfering all task: " + i + " out of " + rowCount1;
            }

            // Close the source workbook
            sourceWorkbook1.Close(Type.Missing, Type.Missing, Type.Missing);

            // Save and close the destination workbook
            destinationWorkbook.Save();
            destinationWorkbook.Close(Type.Missing, Type.Missing, Type.Missing);

            // Release the COM objects
            excelApp.Quit();
            // Excel is quit before the sheets, workbooks and application are passed to
            // ReleaseObject.
            ReleaseObject(sourceSheet);
            ReleaseObject(destinationSheet);
            ReleaseObject(sourceWorkbook1);
            ReleaseObject(destinationWorkbook);
            ReleaseObject(excelApp);

        }
    }
}
