/*
 * Reads a list of regions from the second sheet of Excel\Data.xlsx into dataGridView3, then drives
 * Chrome through a web task list and appends each selected region's table rows to the first sheet
 * of the same workbook. RegionCollect must run first, because ScrapeTasks takes the region name,
 * the selection flag and a stop value from the grid's first three columns. For each selected
 * region, ScrapeTasks pages through the Completed tab and copies rows until a cell matches the
 * stop value. It writes at most one value per region back to column 3 of the second sheet. A
 * checkbox handler turns two date pickers on and off.
 */
using System;
using System.Windows.Forms;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;
using OpenQA.Selenium.Support.UI;
using SeleniumExtras.WaitHelpers;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public void ScrapeTasks()
        {
            IWebDriver driver = new ChromeDriver();
            // The outer try guards the browser and the inner one guards Excel, so on a failure
            // Excel is closed first and Chrome last.
            try
            {
                driver.Navigate().GoToUrl(Setting("TaskCenterUrl"));
                driver.Manage().Window.Maximize();

                WebDriverWait wait = new WebDriverWait(driver, TimeSpan.FromSeconds(20));

                //Log in the Task center
                IWebElement Username = wait.Until(ExpectedConditions.ElementIsVisible(By.CssSelector("input[type='username']")));
                IWebElement Password = wait.Until(ExpectedConditions.ElementIsVisible(By.CssSelector("input[type='password']")));
                Username.SendKeys(user);
                Password.SendKeys(apassword);
                driver.FindElement(By.XPath("//*[@id='user_legislation_caas_app']/div/div/div[4]/button")).Click();
                // This fixed pause gives the login time to finish, since no element is checked
                // before the task page is used.
                Thread.Sleep(TimeSpan.FromSeconds(10));

                // Open Excel and do the excel page
                string Excelpath = currentDirectory + "\\Excel\\Data.xlsx";
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel.Workbook workbook = excelApp.Workbooks.Open(Excelpath);
                Microsoft.Office.Interop.Excel.Worksheet worksheet = workbook.Worksheets[1];
                Microsoft.Office.Interop.Excel.Worksheet dashboard = workbook.Worksheets[2];

                try
                {
                    // Searches backwards by rows for the last non-empty cell, so lastRow is the
                    // first empty row after the data: if row 40 is the last used row, writing
                    // starts at row 41. The sheet needs at least one filled cell, because Find
                    // returns null when nothing matches.
                    int lastRow = worksheet.Cells.Find("*", System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSearchOrder.xlByRows, Microsoft.Office.Interop.Excel.XlSearchDirection.xlPrevious, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value).Row + 1;

                    int rowCount = dataGridView3.Rows.Count;
                    // process for each row
                    Thread.Sleep(TimeSpan.FromSeconds(5));
                    // i is 1-based so that it also serves as the dashboard row, while the grid row
                    // is i - 1.
                    for (int i = 1; i <= rowCount; i++)
                    {
                        // Entryisadd lets only the first fully written table row of this region
                        // send a value to the dashboard.
                        bool Entryisadd = false;

                        // RegionCollect stores column 1 as a bool, true for "Y", and it is
                        // compared here through its string "True". Unselected rows and rows
                        // without a name are skipped.
                        if (dataGridView3.Rows[i - 1].Cells[0].Value != null && dataGridView3.Rows[i - 1].Cells[1].Value.ToString() == "True")
                        {
                            wait.Until(ExpectedConditions.ElementIsVisible(By.ClassName("el-dropdown"))).Click();

                            Thread.Sleep(TimeSpan.FromSeconds(3));
                            // Picks the dropdown entry whose text contains the region name from
                            // grid column 0.
                            IWebElement StateItem = wait.Until(ExpectedConditions.ElementIsVisible(By.XPath("//*[contains(text(), '" + dataGridView3.Rows[i - 1].Cells[0].Value.ToString() + "')]")));

                            Thread.Sleep(TimeSpan.FromSeconds(3));
                            StateItem.Click();
                            Thread.Sleep(TimeSpan.FromSeconds(3));

                            // Switches to the Completed tab, whose table rows are the ones copied.
                            wait.Until(ExpectedConditions.ElementToBeClickable(By.XPath("//*[contains(text(),'Completed') and contains(@class,'item-tab')]"))).Click();

                            IWebElement NextButton = wait.Until(ExpectedConditions.ElementIsVisible(By.ClassName("btn-next")));
                            Thread.Sleep(TimeSpan.FromSeconds(5));

                            // The loop below runs only while Next is enabled, so it handles every
                            // page except the last. The last page, or a lone single page, is
                            // handled by the block after the loop.
                            bool isbtndisable = !(NextButton.Enabled);

                            bool iscomplete = false;

                            while (!isbtndisable)
                            {
                                var tableBody = wait.Until(ExpectedConditions.ElementIsVisible(By.ClassName("el-table__body")));
                                var rows = tableBody.FindElements(By.TagName("tr"));
                                foreach (var row in rows)
                                {
                                    var cells = row.FindElements(By.TagName("td"));
                                    // j is the sheet column: column 1 is kept for the region name,
                                    // so the table cells go to columns 2 onward.
                                    int j = 2;
                                    foreach (var cell in cells)
                                    {
                                        string text = cell.Text;

                                        // Letters are stripped before comparing, so "12345abc"
                                        // matches a stop value of "12345". Reaching that cell
                                        // means the copying for this region is done.
                                        if (dataGridView3.Rows[i - 1].Cells[2].Value != null && Regex.Replace(text, "[a-zA-Z]", "") == dataGridView3.Rows[i - 1].Cells[2].Value.ToString())
                                        {
                                            iscomplete = true;
                                            break;
                                        }
                                        else
                                        {
                                            worksheet.Cells[lastRow, j] = text;
                                            // Because j starts at 2, j equals cells.Count at the
                                            // second-to-last cell. With 5 cells, j runs 2 through
                                            // 6, and the fourth cell is the one sent to the
                                            // dashboard.
                                            if (j == cells.Count && Entryisadd == false)
                                            {
                                                // Writes to column 3 of dashboard row i, the sheet
                                                // that RegionCollect loads. When the used range
                                                // starts at A1, this value becomes grid column 2,
                                                // the stop value, on the next load.
                                                dashboard.Cells[i, 3] = Regex.Replace(text, "[a-zA-Z]", "");
                                                Entryisadd = true;
                                            }
                                            j += 1;
                                        }
                                    }
                                    if (iscomplete == true)
                                    {
                                        break;
                                    }

                                    // The region name is written only for rows copied in full, and
                                    // then the row pointer moves down.
                                    worksheet.Cells[lastRow, 1] = dataGridView3.Rows[i - 1].Cells[0].Value.ToString();
                                    lastRow += 1;
                                }
                                // A match also ends the paging, because the remaining pages are
                                // not needed.
                                if (iscomplete == true)
                                {
                                    break;
                                }
                                else
                                {
                                    // The first row's text is kept so the wait below can tell when
                                    // the new page has replaced the old one.
                                    string firstRow = rows[0].Text;
                                    NextButton.Click();
                                    // The next page loads after the click: wait until the table shows it
                                    wait.Until(d => d.FindElement(By.CssSelector(".el-table__body tr")).Text != firstRow);
                                    // Read again after the page change. Once Next is disabled, the
                                    // loop ends with the last page still unread.
                                    isbtndisable = !(NextButton.Enabled);
                                }
                            }
                            // Runs only when no match was found, to copy the last page that the
                            // loop left out, using the same per-cell rules as above.
                            if (iscomplete == false)
                            {
                                if (isbtndisable == true)
                                {
                                    var tableBody = wait.Until(ExpectedConditions.ElementIsVisible(By.ClassName("el-table__body")));
                                    var rows = tableBody.FindElements(By.TagName("tr"));
                                    foreach (var row in rows)
                                    {
                                        var cells = row.FindElements(By.TagName("td"));
                                        int j = 2;
                                        foreach (var cell in cells)
                                        {
                                            string text = cell.Text;

                                            if (dataGridView3.Rows[i - 1].Cells[2].Value != null && Regex.Replace(text, "[a-zA-Z]", "") == dataGridView3.Rows[i - 1].Cells[2].Value.ToString())
                                            {
                                                iscomplete = true;
                                                break;
                                            }
                                            else
                                            {
                                                worksheet.Cells[lastRow, j] = text;
                                                if (j == cells.Count && Entryisadd == false)
                                                {
                                                    dashboard.Cells[i, 3] = Regex.Replace(text, "[a-zA-Z]", "");
                                                    Entryisadd = true;
                                                }
                                                j += 1;
                                            }
                                        }
                                        if (iscomplete == true)
                                        {
                                            break;
                                        }

                                        worksheet.Cells[lastRow, 1] = dataGridView3.Rows[i - 1].Cells[0].Value.ToString();
                                        lastRow += 1;
                                    }
                                }
                            }
                        }
                    }
                    // Reached only when every region finished; if an exception occurs, the finally
                    // block closes the workbook without passing through this save.
                    workbook.Save();
                }
                finally
                {
                    // Excel is closed also when a step fails
                    workbook.Close();
                    excelApp.Quit();

                    // Each COM object is handed to ReleaseObject after Excel has quit.
                    ReleaseObject(worksheet);
                    ReleaseObject(workbook);
                    ReleaseObject(excelApp);
                    ReleaseObject(dashboard);
                }
            }
            finally
            {
                // The browser is closed also when a step fails
                driver.Quit();
            }
        }

        /// <summary>
        /// Loads the second sheet of Data.xlsx into dataGridView3 and sizes the grid to the sheet's
        /// used range. Errors are shown in a message box instead of being thrown.
        /// </summary>
        public void RegionCollect()
        {
            try
            {
                string xlPath = currentDirectory + "\\Excel\\Data.xlsx";
                // create a new Excel application object
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

                // open the file
                Microsoft.Office.Interop.Excel.Workbook workbook = excelApp.Workbooks.Open(xlPath);
                Microsoft.Office.Interop.Excel.Worksheet worksheet = workbook.Worksheets[2];

                Microsoft.Office.Interop.Excel.Range range = worksheet.UsedRange;
                int rowCount = range.Rows.Count;
                int colCount = range.Columns.Count;
                // Value2 returns a 1-based array, hence the 1-based loops and the i - 1 and j - 1
                // grid indices.
                object[,] values = range.Value2;

                dataGridView3.ColumnCount = colCount;
                dataGridView3.RowCount = rowCount;
                // loop through each row and add values to the grid
                for (int i = 1; i <= rowCount; i++)
                {
                    for (int j = 1; j <= colCount; j++)
                    {
                        // Column 2 becomes a bool: exactly "Y" gives true, and anything else,
                        // including an empty cell, gives false. All other columns are copied as
                        // they are.
                        if (j != 2)
                        {
                            dataGridView3[j - 1, i - 1].Value = values[i, j];
                        }
                        if (j == 2)
                        {
                            if (Convert.ToString(values[i, j]) == "Y")
                            {
                                dataGridView3[j - 1, i - 1].Value = true;
                            }
                            else
                            {
                                dataGridView3[j - 1, i - 1].Value = false;
                            }
                        }
                    }
                }
                workbook.Close();
                excelApp.Quit();

                ReleaseObject(worksheet);
                ReleaseObject(workbook);
                ReleaseObject(excelApp);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error!" + ex, "Error Occur!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void label8_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Date pickers 1 and 2 can be used only while checkBox3 is checked.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                dateTimePicker1.Enabled = true;
                dateTimePicker2.Enabled = true;
            }
            else
            {
                dateTimePicker1.Enabled = false;
                dateTimePicker2.Enabled = false;
            }
        }
    }
}
