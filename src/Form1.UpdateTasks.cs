/*
 * Refreshes the application's Excel workbooks from backup copies, from other workbooks, and from a
 * task list the user copies out of a Citrix web session in Chrome. Each Excel routine starts its
 * own Excel instance through COM interop, opens files under currentDirectory\Excel, works on the
 * sheet's UsedRange, then saves, quits and passes its COM objects to ReleaseObject. button8_Click
 * chains backup, cleaning, transfer and reporting steps and calls uploadBackUp when any step
 * throws. button9_Click drives the browser to the task list, waits while the user copies it, then
 * clears Tasklist.xlsx and pastes the clipboard into it. The files written by createBackUp and
 * createBackUpNote are the inputs TransferExcelFile and TransferNoteData read, so each backup has
 * to run before its transfer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using OpenQA.Selenium.Interactions;

using System.IO.Ports;
using System.Threading.Tasks;
using System.Resources;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.CompilerServices;


namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Copies every value in the used range of the Task sheet of the note backup into Sheet1 of
        /// NoteMonitoring.xlsx, one cell at a time, and reports progress in label14 after each row.
        /// </summary>
        public void TransferNoteData()
        {



            // Step 1: Open the first Excel file
            string firstFilePath = currentDirectory + "\\Excel\\BackUpNote\\Data.xlsx";
            // The source is the copy that createBackUpNote places in BackUpNote, so that method
            // must have run for the data to be current.
            string secondFilePath = currentDirectory + "\\Excel\\NoteMonitoring.xlsx";


            string sheetName = "Task";
            string sheetName2 = "Sheet1";



            Excel.Application excelApp = new Excel.Application();

            // Open the first Excel file and get the specific sheet
            Excel.Workbook firstWorkbook = excelApp.Workbooks.Open(firstFilePath);
            Excel.Workbook secondWorkbook = excelApp.Workbooks.Open(secondFilePath);



            Excel.Worksheet srcSheet = firstWorkbook.Sheets[sheetName];
            Excel.Worksheet destSheet = secondWorkbook.Sheets[sheetName2];


            // get the range of data in the source sheet
            Excel.Range srcRange = srcSheet.UsedRange;

            // get the range of data in the destination sheet
            Excel.Range destRange = destSheet.UsedRange;

            // determine the number of rows and columns in the source range
            int srcRows = srcRange.Rows.Count;
            int srcColumns = srcRange.Columns.Count;





            // loop through the cells in the source range and copy their values to the destination range
            for (int row = 1; row <= srcRows; row++)
            {

                for (int col = 1; col <= srcColumns; col++)
                {
                    // Row and column indexes are relative to each range's top-left cell: if the
                    // source used range starts at A1 and the destination's starts at C2, source
                    // cell (1,1) lands in C2. Cells past the end of the destination range are
                    // still addressable, so a larger source extends the destination.
                    object value = srcRange.Cells[row, col].Value;

                    destRange.Cells[row, col].Value = value;

                }
                label14.Text = "Transfering all task: " + row.ToString() + " out of " + srcRows.ToString();

            }


            // close the source workbook
            firstWorkbook.Close();

            // Only the destination is saved; the source workbook is closed without saving.
            secondWorkbook.Save();

            // close the destination workbook
            secondWorkbook.Close();

            excelApp.Quit();

            ReleaseObject(srcSheet);
            ReleaseObject(destSheet);
            ReleaseObject(firstWorkbook);
            ReleaseObject(secondWorkbook);
            ReleaseObject(excelApp);

        }




        /// <summary>
        /// Empties the data rows of Sheet1 in Monitoring.xlsx while keeping row 1. With a used
        /// range of 40 rows, A2:J40 is cleared; a sheet whose used range is a single row is left as
        /// it is.
        /// </summary>
        public void DeleteExcelData()
        {


            string filePath = currentDirectory + "\\Excel\\Monitoring.xlsx";




            Excel.Application excelApp = new Excel.Application();

            Excel.Workbook workbook = excelApp.Workbooks.Open(filePath);

            Excel.Worksheet worksheet = workbook.Worksheets["Sheet1"];

            Excel.Range range = worksheet.UsedRange;

            int row_count = range.Rows.Count;

            // A one-row used range is treated as header only, so nothing is cleared.
            if (row_count > 1)
            {
                Excel.Range range2 = worksheet.Range["A2:J" + row_count.ToString()];
                range2.ClearContents();
            }

            //Only the cell contents are cleared, formatting and sizing stay

            workbook.Save();
            workbook.Close();
            excelApp.Quit();
            ReleaseObject(range);
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(excelApp);

        }


        /// <summary>
        /// Clears columns A to V of Sheet1 in NoteMonitoring.xlsx from row 1 downward, so unlike
        /// DeleteExcelData the first row is cleared too; a one-row used range is left untouched.
        /// </summary>
        public void DeleteNotesData()
        {


            string filePath = currentDirectory + "\\Excel\\NoteMonitoring.xlsx";




            Excel.Application excelApp = new Excel.Application();

            Excel.Workbook workbook = excelApp.Workbooks.Open(filePath);

            Excel.Worksheet worksheet = workbook.Worksheets["Sheet1"];

            Excel.Range range = worksheet.UsedRange;

            int row_count = range.Rows.Count;

            if (row_count > 1)
            {
                Excel.Range range2 = worksheet.Range["A1:V" + row_count.ToString()];

                range2.ClearContents();
            }

            //Only the cell contents are cleared, formatting and sizing stay

            workbook.Save();
            workbook.Close();
            excelApp.Quit();
            ReleaseObject(range);
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(excelApp);

        }

        /// <summary>
        /// Same clearing as DeleteNotesData but on Tasklist.xlsx; button9_Click runs it just before
        /// the clipboard is pasted back in at A1.
        /// </summary>
        public void DeleteTasklistData()
        {
            string filePath = currentDirectory + "\\Excel\\Tasklist.xlsx";
            
            Excel.Application excelApp = new Excel.Application();

            Excel.Workbook workbook = excelApp.Workbooks.Open(filePath);

            Excel.Worksheet worksheet = workbook.Worksheets["Sheet1"];

            Excel.Range range = worksheet.UsedRange;

            int row_count = range.Rows.Count;

            if (row_count > 1)
            {
                Excel.Range range2 = worksheet.Range["A1:V" + row_count.ToString()];

                range2.ClearContents();
            }

            //Only the cell contents are cleared, formatting and sizing stay

            workbook.Save();
            workbook.Close();
            excelApp.Quit();
            ReleaseObject(range);
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(excelApp);
        }

        /// <summary>
        /// Returns true as soon as one entry equals text with an ordinal, case-insensitive
        /// comparison; "abc" matches "ABC", and an empty array always gives false.
        /// </summary>
        private static bool IsValidText(string text, string[] validTexts)
        {
            foreach (string validText in validTexts)
            {
                if (string.Equals(text, validText, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Drops the runtime wrapper's reference to a COM object so the Excel process can exit. A
        /// failure is written to the console instead of being thrown, and a full garbage collection
        /// runs after every call, success or not.
        /// </summary>
        private static void ReleaseObject(object obj)
        {
            try
            {
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                Console.WriteLine("Exception Occured while releasing object: " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }



        /// <summary>
        /// Replaces the first sheet of TasklistRaw.xlsx with the used range of the first sheet of
        /// the Tasklist backup, placed at the same cell addresses.
        /// </summary>
        public void TransferExcelFile ()
        {

            // This backup is written by createBackUp, which button8_Click calls before this
            // method.
            string sourceFilePath = currentDirectory + "\\Excel\\BackUp\\Tasklist.xlsx";
            string destinationFilePath = currentDirectory + "\\Excel\\TasklistRaw.xlsx";





            Excel.Application excelApp = new Excel.Application();
            Excel.Workbook sourceWorkbook = excelApp.Workbooks.Open(sourceFilePath);
            Excel.Workbook destinationWorkbook = excelApp.Workbooks.Open(destinationFilePath);

            try
            {


                // Get the sheet to copy from
                Excel.Worksheet sheetToCopy = sourceWorkbook.Worksheets[1];

                // Get the sheet to paste to
                Excel.Worksheet destinationSheet = destinationWorkbook.Worksheets[1];

                // Delete the existing data in the destination sheet
                Excel.Range destinationRange = destinationSheet.UsedRange;
                // Only contents are cleared, so formatting from earlier runs stays in the
                // destination sheet.
                destinationRange.ClearContents();

                // Get the range of the data in the sheet to copy 


                Excel.Range cellsToCopy = sheetToCopy.UsedRange;

                int startRow = cellsToCopy.Row;
                int startColumn = cellsToCopy.Column;
                // The last row and column come from the start plus the count minus one: a used
                // range B2:D10 gives Row 2 and 9 rows, so endRow 10, and Column 2 and 3 columns,
                // so endColumn 4.
                int endRow = cellsToCopy.Row + cellsToCopy.Rows.Count - 1;
                int endColumn = cellsToCopy.Column + cellsToCopy.Columns.Count - 1;


                // Set the paste range to the same cells in the destination sheet
                Excel.Range target = destinationSheet.Range[destinationSheet.Cells[startRow, startColumn], destinationSheet.Cells[endRow, endColumn]];
                // Passing a destination makes Excel copy straight into the target range rather
                // than to the clipboard.
                cellsToCopy.Copy(target);

                // Save the destination workbook
                destinationWorkbook.Save();
                
               
                

            }

            catch (Exception ex)
            {
                // The exception goes back to the caller, where button8_Click's handler reports it.
                throw ex;
            }
            finally
            {
              
                    // Runs on success and on failure; the source workbook is closed without
                    // saving, and Excel quits before the references are released.
                    sourceWorkbook.Close();
                    destinationWorkbook.Close();
                    excelApp.Quit();

                    ReleaseObject(excelApp);
                    ReleaseObject(sourceWorkbook);
                    ReleaseObject(destinationWorkbook);
                

            }


            GC.Collect();
            GC.WaitForPendingFinalizers();



        }

        /// <summary>
        /// Runs the full PDU task update after the user confirms a dialog showing whether checkBox4
        /// (overwrite) is set and the text in stateChecked.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            stateStringUpdate();

            DialogResult dialogResult = MessageBox.Show("Are you sure you want to proceed Updating PDU Tasks?"  + Environment.NewLine + "Overwrite Current Data?: "
                + checkBox4.Checked.ToString() + Environment.NewLine + stateChecked, "Confirmation PDU Task", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.OK)
            {

                try
                {
                    // Without a backup the update stops, and nothing is restored from it
                    if (!createBackUp())
                    {
                        return;
                    }
                    // The steps run in this order because each reads files written by earlier
                    // ones; TransferExcelFile, for example, reads the Tasklist copy made by
                    // createBackUp.
                    CleanStateTasklist();
                    CleanExcelCAAS();

                    CleanTasks();

                    CleanExcelTasklist();

                    SplitData();

                    TransferExcelFile();

                    CompareCAAStoTaskList();
                    DeleteColumns();
                    ChangeColumn();
                    // When overwrite is checked, old rows in Monitoring.xlsx are cleared before
                    // TransferData writes the new ones.
                    if (checkBox4.Checked)
                    {
                        DeleteExcelData();
                    }

                    TransferData();
                    deleteAllRowd1();

                    LoadExcelReport();
                    SummaryChecking();
                    // The filter flag and the three combo boxes are reset so the reloaded report
                    // is shown unfiltered.
                    filtered = false;
                    comboBox1.Text = "";
                    comboBox2.Text = "";
                    comboBox3.Text = "";

                    setEmails();
                    JXCollections();
                    EditorCollections();
                    CTCollections();
                    BNCollections();
                    ACCollections();
                    CTCollections();
                    MessageBox.Show("Collecting PDU successfully!", "PDU Tasks Updated!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

                    label9.Text = "Tasks Updated: " + DateTime.Now.ToString();



                }
                catch (Exception ex)
                {
                    // Any exception from the steps above lands here, so uploadBackUp runs and the
                    // last-updated label is blanked; an early return after a failed backup skips
                    // this block.
                    MessageBox.Show("Error: " + ex.Message);

                    uploadBackUp();

                    label9.Text = "";
                }


            }
        }




        /// <summary>
        /// Opens Chrome, logs in to Citrix with the stored user and password, launches the desktop,
        /// and then depends on the user to select and copy the task list.
        /// </summary>
        private void TasklistPull()
        {
            ChromeOptions options = new ChromeOptions();
            // A clipboard content-settings exception entry is built with the current time in
            // milliseconds and setting value 1, then stored as a Chrome profile preference before
            // the driver starts.
            var prefs = new Dictionary<string, object>
                        {
                            { "[*.]myurl.com,*", new Dictionary<string, object>
                            {
                                {
                                    "last_modified",
                                    DateTimeOffset.Now.ToUnixTimeMilliseconds()
                                },
                                {
                                    "setting",
                                    1
                                }
                            } }
                        };


            

            options.AddUserProfilePreference("profile.content_settings.exceptions.clipboard", prefs);

            IWebDriver driver = new ChromeDriver(options);
                            
            
            label15.Text = "Opening Citrix...";

            
            // The start page URL comes from the setting named CitrixUrl.
            driver.Navigate().GoToUrl(Setting("CitrixUrl"));
            driver.Manage().Window.Maximize();
            
            WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(20));
            label15.Text = "Loging In...";

            // Each Until waits up to 20 seconds and throws a timeout exception if the element
            // never becomes visible.
            var userNameBox = wait.Until(ExpectedConditions.ElementIsVisible(By.Id("Enter user name")));
            var passwordBox = wait.Until(ExpectedConditions.ElementIsVisible(By.Id("passwd")));


            userNameBox.SendKeys(user);
            passwordBox.SendKeys(apassword);
            driver.FindElement(By.Id("Log_On")).Click();

            // Fixed five-second pauses give the pages time to load between steps that the waits do
            // not cover.
            Thread.Sleep(TimeSpan.FromSeconds(5));

            var CloseStoreApp = wait.Until(ExpectedConditions.ElementIsVisible(By.Id("protocolhandler-welcome-useLightVersionLink")));
            CloseStoreApp.Click();

            Thread.Sleep(TimeSpan.FromSeconds(5));


            var storeAppIcon = wait.Until(ExpectedConditions.ElementIsVisible(By.ClassName("storeapp-icon")));

            storeAppIcon.Click();


            label15.Text = "Opening DRASARIO Prod Desktop...";



            // Clicking the store app icon opens a second window, and the driver switches to it by
            // taking the second handle in WindowHandles.
            driver.SwitchTo().Window(driver.WindowHandles[1]);
            Actions actions = new Actions(driver);


             MessageBox.Show("Please open tasklist, click first item in tasklist and click OK to Highlight", "Go to Tasklist", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);

            // For 150 seconds, Shift plus PageDown is sent over and over to extend the selection
            // from the item the user clicked; the calling thread is busy for that whole time.
            int arbitraryQty = 150;
            var future = DateTime.Now.AddSeconds(arbitraryQty);
            while (DateTime.Now < future)
            {
                actions.KeyDown(OpenQA.Selenium.Keys.Shift).SendKeys(OpenQA.Selenium.Keys.PageDown).KeyUp(OpenQA.Selenium.Keys.PageDown).KeyUp(OpenQA.Selenium.Keys.Shift).Build().Perform();   
            }

            // The method returns once this dialog is dismissed, so the user has to copy the tasks
            // before clicking OK, because ExecuteTasklistPasting reads the clipboard next.
            MessageBox.Show("Please Copy all the task and click OK to Finish", "Copy All Task", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);



        }

        /// <summary>
        /// Pastes the clipboard into cell A1 of whichever sheet was active when Tasklist.xlsx was
        /// last saved, then saves and closes it.
        /// </summary>
        public void ExecuteTasklistPasting()
        {
            string filePath1 = currentDirectory + "\\Excel\\Tasklist.xlsx";


            Excel.Application excelApp = new Excel.Application();

            Excel.Workbook workbook = excelApp.Workbooks.Open(filePath1);

            Excel.Worksheet worksheet = workbook.ActiveSheet;

            Excel.Range destination = worksheet.Range["A1"];

            worksheet.Paste(destination);

            workbook.Save();
            workbook.Close();
            excelApp.Quit();
            ReleaseObject(destination);
            ReleaseObject(worksheet);
            ReleaseObject(workbook);
            ReleaseObject(excelApp);

            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        /// <summary>
        /// Pulls the task list through the browser, empties Tasklist.xlsx, pastes the copied tasks
        /// in, and then records and reads back the update date.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure you want to proceed updating Tasklist?", "Confirmation Tasklist", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.OK)
            {
                TasklistPull();

                DeleteTasklistData();


                ExecuteTasklistPasting();

                MessageBox.Show("Complete!", "Tasklist Copied!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                WriteDateTasklist();
                ReadDateTasklist();
            }
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies Data.xlsx and Tasklist.xlsx into the BackUp folder and returns false, after
        /// showing the error, if any file step fails.
        /// </summary>
        public bool createBackUp()
        {

            string sourceFilePath = currentDirectory + "/Excel/Data.xlsx";
            string sourceFilePath2 = currentDirectory + "/Excel/Tasklist.xlsx";
             string backupDirectory = currentDirectory + "/Excel/BackUp/";


            try
            {


                string destinationPath = Path.Combine(backupDirectory, Path.GetFileName(sourceFilePath));
                string destinationPath2 = Path.Combine(backupDirectory, Path.GetFileName(sourceFilePath2));

                // Delete the existing file at the destination path if it exists
                if (File.Exists(destinationPath))
                {
                    // File.Copy without the overwrite flag throws when the destination exists,
                    // which is why an old backup is deleted first.
                    File.Delete(destinationPath);
                }



                if (File.Exists(destinationPath2))
                {
                    File.Delete(destinationPath2);
                }

                // Copy the file to the backup directory
                File.Copy(sourceFilePath, destinationPath);
                // If this second copy fails, the first backup has already been replaced, and the
                // method still returns false.
                File.Copy(sourceFilePath2, destinationPath2);
                
                return true;
            }
            catch (Exception ex)
            {
                // Handle the exception
             MessageBox.Show("Error: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies Data.xlsx into the BackUpNote folder, the file TransferNoteData reads, and
        /// returns false after showing the error when the delete or copy fails.
        /// </summary>
        public bool createBackUpNote()
        {

            string sourceFilePath = currentDirectory + "/Excel/Data.xlsx";
            string backupDirectory = currentDirectory + "/Excel/BackUpNote/";


            try
            {

                string destinationPath = Path.Combine(backupDirectory, Path.GetFileName(sourceFilePath));

                // Delete the existing file at the destination path if it exists
                if (File.Exists(destinationPath))
                {
                    File.Delete(destinationPath);
                }

                // Copy the file to the backup directory
                File.Copy(sourceFilePath, destinationPath);

                return true;
            }
            catch (Exception ex)
            {
                // Handle the exception
                MessageBox.Show("Error: " + ex.Message);
                return false;
            }
        }


    }
}
