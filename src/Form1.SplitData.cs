/*
 * Drives Excel through COM interop to clean up two workbooks in the app's Excel\BackUp folder. One
 * routine deletes Task-sheet rows whose eighth cell reads "excluded" in any letter case. The other
 * splits pipe-delimited text in Sheet1's first column into the cells to its right. Each routine
 * starts its own Excel instance, saves, closes and quits it, then hands worksheet, workbook and
 * application to ReleaseObject in that order, showing progress in label9.
 */
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Range = Microsoft.Office.Interop.Excel.Range;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Excel = Microsoft.Office.Interop.Excel;

using OpenQA.Selenium.Support.UI;
using OpenQA.Selenium.Support.Extensions;
using SeleniumExtras.WaitHelpers;
using System.Runtime.ExceptionServices;
using ListBox = System.Windows.Forms.ListBox;

namespace Resource_Management__DRASARIO_

{
    public partial class Form1 : Form
    {
        public void CleanExcelCAAS()
        {
            string filePath = currentDirectory + "\\Excel\\BackUp\\Data.xlsx";    //File Path & Location
            string sheetName = "Task";   //Sheet Name
            string stringToRemove = "excluded";   //Remove rows with Column Index 8 matching excluded

            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook workbook = excelApp.Workbooks.Open(filePath);
            Excel.Worksheet worksheet = workbook.Sheets[sheetName];
            Excel.Range usedRange = worksheet.UsedRange;
            Excel.Range rowsToDelete = null;
            label9.Text = "Removing Excluded in CAAS List";
            foreach (Excel.Range row in usedRange.Rows)
            {
                
                // The index is relative to the row, so this is the eighth cell within the used
                // range, which is column H only when the used range starts at column A.
                Excel.Range cellValue = row.Cells[1, 8];
                if (cellValue.Value != null && cellValue.Value.ToString().ToLower() == stringToRemove.ToLower())
                {
                    // Matching rows are gathered into one union so a single Delete removes them
                    // all; deleting inside the loop would shift the rows still being enumerated.
                    if (rowsToDelete == null)
                        rowsToDelete = row;
                    else
                        rowsToDelete = excelApp.Union(rowsToDelete, row);
                }
                
            }
            if (rowsToDelete != null)
            {
                // Skipped when nothing matched, since rowsToDelete is still null.
                rowsToDelete.EntireRow.Delete(Missing.Value);
            }           
            workbook.Save();
            workbook.Close();
            excelApp.Quit();
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(excelApp);


        }




        public void SplitData()


        {
            string filePath = currentDirectory + "\\Excel\\BackUp\\Tasklist.xlsx";  //File Path & Location
            string sheetName = "Sheet1";                                                    //Sheet Name
            int splitColumnIndex = 1;                                                       //Column that will load clean row
            

            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook workbook = excelApp.Workbooks.Open(filePath);
            Excel.Worksheet worksheet = workbook.Sheets[sheetName];
            Excel.Range usedRange = worksheet.UsedRange;
            Excel.Range columnRange = usedRange.Columns[splitColumnIndex, Missing.Value];
            object[,] columnValues = columnRange.Value;
            if (columnValues != null)
            {
                int rowCount = columnValues.GetLength(0);
                // Output starts at row 1 of the column after the split column, so the split fields
                // land beside the source, which is itself left unchanged.
                Excel.Range pasteRange = ((Excel.Range)worksheet.Cells[1, splitColumnIndex + 1]).Resize[rowCount, 1];
                // A sheet whose A2 holds either of these values is not split, though it is still
                // saved below.
                if (worksheet.Cells[2, 1].Value != "PDU" && worksheet.Cells[2, 1].Value != "Edit Content")
                {
                    for (int i = 1; i <= rowCount; i++)
                    {
                        if (columnValues[i, 1] != null)
                        {
                            // For "A|B|C", "A" goes to column B, then j=1 writes "B" to column
                            // 1+1+1=3 (C) and j=2 writes "C" to column D. Text with no pipe is
                            // simply copied to column B.
                            string[] values = Convert.ToString(columnValues[i, 1]).Split('|');
                            pasteRange.Cells[i, 1].Value = values[0];
                            for (int j = 1; j < values.Length; j++)
                            {
                                Excel.Range nextcell = worksheet.Cells[i, splitColumnIndex + 1 + j];
                                nextcell.Value = values[j];

                            }
                        }
                        label9.Text = "Splitting Data: " + i + " out of " + rowCount;
                    }
                }


            }

            // The save runs even when no cell was written.
            workbook.Save();
            workbook.Close();
            excelApp.Quit();
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(excelApp);
        }



    
    }
}
