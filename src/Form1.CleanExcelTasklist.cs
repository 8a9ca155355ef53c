/*
 * Removes from the backup task list workbook each used-range row whose first cell contains
 * "excluded", but only when cell A2 is neither "PDU" nor "Edit Content". Matching rows are
 * gathered into one union range and deleted in a single call. The workbook is then saved and Excel
 * is closed.
 */
using System;
using System.Windows.Forms;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        public void CleanExcelTasklist()
        {
            var fileNamePath = currentDirectory + @"\Excel\BackUp\Tasklist.xlsx";
            string sheetname = "Sheet1";
            string effectEdit = "excluded";

            Microsoft.Office.Interop.Excel.Application _excelApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook _excelBook = _excelApp.Workbooks.Open(fileNamePath);
            Microsoft.Office.Interop.Excel.Worksheet _excelSheet = _excelBook.Sheets[sheetname];
            Microsoft.Office.Interop.Excel.Range _excelRange = _excelSheet.UsedRange;
            Microsoft.Office.Interop.Excel.Range _excelRow = null;

            label9.Text = "Removing Excluded Effects";
            // This check gates the whole scan, so when it fails _excelRow stays null and nothing
            // is deleted.
            if (_excelSheet.Cells[2, 1].Value != "PDU" && _excelSheet.Cells[2, 1].Value != "Edit Content")
            {
                foreach (Microsoft.Office.Interop.Excel.Range row in _excelRange.Rows)
                {
                    Microsoft.Office.Interop.Excel.Range _cell = row.Cells[1, 1];
                    if (_cell.Value != null)
                    {
                        string _cellValue = _cell.Value.ToString();
                        // Contains is case-sensitive, so a cell reading "Excluded" is kept.
                        if (_cellValue.Contains(effectEdit))
                        {
                            // Union needs an existing range, so the first match seeds _excelRow.
                            if (_excelRow == null)
                            { _excelRow = row; }
                            else
                            {
                                _excelRow = _excelApp.Union(_excelRow, row);
                            }
                        }
                    }
                }
            }

            if (_excelRow != null)
            {
                // Deleting once after the loop keeps rows from shifting up while the range is
                // still being enumerated.
                _excelRow.EntireRow.Delete(Type.Missing);
            }

            _excelBook.Save();

            _excelBook.Close();
            _excelApp.Quit();

            ReleaseObject(_excelSheet);
            ReleaseObject(_excelBook);
            ReleaseObject(_excelApp);
        }
    }
}
