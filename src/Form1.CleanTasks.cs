/*
 * Prunes rows from Tasklist.xlsx through Excel interop, with each method starting its own Excel
 * instance and opening the workbooks it needs. CleanTasks keeps only rows whose first-column task
 * contains one of a fixed set of task texts. CompareCAAStoTaskList keeps only rows whose task also
 * appears in column 10 of the Task sheet in Data.xlsx, or whose case type is "Edit Content". Both
 * methods scan from the bottom row upward and collect the doomed rows into one range, which they
 * delete in a single step. They then save Tasklist.xlsx, quit Excel and hand each COM object to
 * ReleaseObject, while label9 shows the row being processed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using OpenQA.Selenium;
using OpenQA.Selenium.Interactions;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.Security.Policy;
using System.Linq;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        public void CleanTasks()
        {
            //Clean The TaskList of Tasks that are not in CAAS
            string excelWorkbookPath = currentDirectory + @"\Excel\BackUp\Tasklist.xlsx";
            string sheetName = "Sheet1";
            int columnToCheck = 1; //Task Column
            // A trimmed task cell is kept when it contains any of these texts as a case-sensitive
            // substring. "HCSE" alone already keeps "HCSE (w/ Terminate)", so the repeated entries
            // change nothing. For example, "Manual Chart - Batch 3" stays and "Data Entry" is
            // deleted.
            string[] StringChecker = { "PDU Review", "Auto Update Validation", "Auto Update Correction",
                "HCSE", "Auto Update Exception", "HCSE", "HCSE (w/ Terminate)", "Interactive Chart",
                "Manual Chart", "Review Engrossed", "Noted Under", "Edit Content"};
            Excel.Application HV_Excel_app = new Excel.Application();
            Excel.Workbook workbook = HV_Excel_app.Workbooks.Open(excelWorkbookPath);
            Excel.Worksheet worksheet = workbook.Sheets[sheetName];

            Excel.Range usedRange = worksheet.UsedRange;
            Excel.Range columnValues = usedRange.Columns[columnToCheck];
            Excel.Range rowsToDelete = null;

            // Reading Value from a multi-cell range gives a 1-based two-dimensional array, and its
            // row indexes are used below directly as worksheet row numbers.
            object[,] columnArray = columnValues.Value;
            if (columnArray != null)
            {
                // Row with Tasklist Tasks
                int rowCount = columnArray.GetLength(0);

                // When cell A2 reads exactly "PDU" or "Edit Content", the whole scan is skipped
                // and the workbook is only saved and closed.
                if (worksheet.Cells[2, 1].Value != "PDU" && worksheet.Cells[2, 1].Value != "Edit Content")
                {
                    // Start from bottom row of the Column
                    for (int row = rowCount; row >= 1; row--)
                    {
                        // Blank cells are never marked for deletion.
                        if (columnArray[row, 1] != null)
                        {
                            string StringtoCheck = columnArray[row, 1].ToString().Trim();
                            bool containsString = false;

                            for (int s = 0; s < StringChecker.Length; s++)
                            {
                                if (StringtoCheck.Contains(StringChecker[s]))
                                {
                                    containsString = true;
                                    break;
                                }
                            }

                            if (!containsString)
                            {
                                if (rowsToDelete == null)
                                {
                                    rowsToDelete = worksheet.Rows[row];
                                }
                                else
                                {
                                    // Rows are merged into one Union range so that a single Delete
                                    // removes them all and row numbers do not shift during the
                                    // scan.
                                    rowsToDelete = HV_Excel_app.Union(rowsToDelete, worksheet.Rows[row]);
                                }
                            }
                        }

                        // The count runs down because the loop goes from the last row to the
                        // first.
                        label9.Text = "Removing Uncessary Tasks: " + row;
                    }
                }
            }

            if (rowsToDelete != null)
            {
                rowsToDelete.Delete();
            }
            // Save the changes
            workbook.Save();

            // Close the workbook
            workbook.Close();

            // Release the Excel objects
            HV_Excel_app.Quit();
            // Objects are released after Quit, child first: the sheet, then the workbook, then the
            // application.
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(HV_Excel_app);

        }

        public void CompareCAAStoTaskList()
        {
            //Compare Tasklist to CasS, Delete tasks from Tasklist if not in CaaS
            //paths
            string excelTasklistPath = currentDirectory + @"\Excel\BackUp\Tasklist.xlsx"; //File to Check
            // Data.xlsx is opened in the same Excel instance and is only read for the comparison.
            string excelCaaSPath = currentDirectory + @"\Excel\BackUp\Data.xlsx";
            string TasklistSheet = "Sheet1";
            string CaaSSheet = "Task";
            // Tasklist column 6 holds the case type and column 1 the task, while the CaaS task
            // names are read from column 10.
            int TasklistCaseType = 6, CaaScolumnToCheck = 10, TasklistcolumnToCheck = 1; // TL CaseType and TTask, CsS Notification Task

            Excel.Application HV_Excel_app = new Excel.Application();
            //Tasklist
            Excel.Workbook tasklist = HV_Excel_app.Workbooks.Open(excelTasklistPath);
            Excel.Worksheet tasklistsheet = tasklist.Sheets[TasklistSheet];
            //CSS/CAAS
            Excel.Workbook caas = HV_Excel_app.Workbooks.Open(excelCaaSPath);
            Excel.Worksheet caasSheet = caas.Sheets[CaaSSheet];

            Excel.Range TasklistusedRange = tasklistsheet.UsedRange;
            Excel.Range TasklistcaseTasks = TasklistusedRange.Columns[TasklistCaseType];
            Excel.Range TasklistColumnValues = TasklistusedRange.Columns[TasklistcolumnToCheck];
            Excel.Range rowsToDelete = null;

            Excel.Range CaaSusedRange = caasSheet.UsedRange;
            Excel.Range CaaScolumnValues = CaaSusedRange.Columns[CaaScolumnToCheck];

            object[,] TasklistArray = TasklistColumnValues.Value;
            object[,] caseTasks = TasklistcaseTasks.Value;
            object[,] CaaSColumnArray = CaaScolumnValues.Value;
            // Check if there values in the Columns
            if (TasklistArray != null)
            {
                // Row with values count for Tasklist and CaaS
                int rowCount = TasklistArray.GetLength(0);
                int CaaSRowCount = CaaSColumnArray.GetLength(0);

                // Create hashset of taskslist task from CaaS
                HashSet<string> CaaSSet = new HashSet<string>();

                // Starts in Row 2 of CaaS, Iterates to the last row
                for (int i = 2; i <= CaaSRowCount; i++)
                {
                    // List of Tasks from CaaS
                    if (CaaSColumnArray[i, 1] != null)
                    {
                        string checktask = CaaSColumnArray[i, 1].ToString();
                        // The set drops duplicates and matches exactly and case-sensitively. CaaS
                        // values are not trimmed but Tasklist values are, so a CaaS entry "Manual
                        // Chart " would not match a Tasklist "Manual Chart".
                        CaaSSet.Add(checktask);                    }
                }
                for (int row = rowCount; row >= 1; row--) // the Tasklist has no header row: row 1 is a task
                {
                    label9.Text = "Comparing Tasklist to CAAS: " + row;

                    // Check if Tasklist entry is not empty (very bottom of column)
                    if (TasklistArray[row, 1] != null)
                    {
                        string tlcheck = TasklistArray[row, 1].ToString().Trim(); //Tasklist Task
                        // Convert.ToString turns a null cell into an empty string, so Trim never
                        // receives null.
                        string tasktype = Convert.ToString(caseTasks[row, 1]).Trim(); // Tasklist CaseType, empty when not set
                        // For example, a task missing from CaaS with case type "Edit Content"
                        // stays, while the same task with case type "PDU" is deleted.
                        if (!CaaSSet.Contains(tlcheck) && tasktype != "Edit Content") //Delete if Tasclist Task is not CaaS Task
                        {
                            if (rowsToDelete == null)
                            {
                                rowsToDelete = tasklistsheet.Rows[row];
                            }
                            else
                            {
                                rowsToDelete = HV_Excel_app.Union(rowsToDelete, tasklistsheet.Rows[row]);
                            }
                        }

                    }

                }

            }

            if (rowsToDelete != null)
            {
                rowsToDelete.Delete();
            }

            // Save the changes
            tasklist.Save();

            // Close the workbook
            tasklist.Close();
            // Data.xlsx is closed without an explicit Save, unlike the Tasklist.
            caas.Close();

            // Release the Excel objects
            HV_Excel_app.Quit();
            ReleaseObject(tasklistsheet);
            ReleaseObject(tasklist);
            ReleaseObject(caasSheet);
            ReleaseObject(caas);
            ReleaseObject(HV_Excel_app);
        }

    }
}
