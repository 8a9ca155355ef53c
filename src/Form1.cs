/*
 * Reorganises the columns of Sheet1 in the backup task list workbook through Excel automation,
 * then saves it. Excel is opened, the workbook is saved, closed and quit in sequence, and the
 * three Excel objects are then handed to ReleaseObject.
 */
using System;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;

namespace Resource_Management__DRASARIO_
{
    public partial class Form1 : Form
    {
        public void DeleteColumns()
        {
            string excelpath = currentDirectory + "\\Excel\\BackUp\\Tasklist.xlsx";

            string sheetName = "Sheet1";

            // Listed right to left, so each deletion leaves the letters still to be deleted
            // pointing at their intended columns.
            string[] ColNames = { "J", "I", "D", "C" };

            Microsoft.Office.Interop.Excel.Application xlApp = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook xlwb = xlApp.Workbooks.Open(excelpath);
            Microsoft.Office.Interop.Excel.Worksheet xlws = xlwb.Sheets[sheetName];

            label9.Text = "Deleting Unecessary Columns...";
            // If cell A2 holds either text, the deletions and moves are skipped, but the workbook
            // is still saved and closed.
            if (xlws.Cells[2, 1].Value != "PDU" && xlws.Cells[2, 1].Value != "Edit Content")
            {
                foreach (string name in ColNames)
                {
                    xlws.Columns[name].Delete(Missing.Value);
                }

                string ColD7 = "E";
                string ColF7 = "G";
                string ColG7 = "H";
                string ColH7 = "I";
                string ColI7 = "J";
                string ColJ7 = "K";

                // These letters refer to positions after the deletions. The ranges are captured
                // before any cut is made.
                Microsoft.Office.Interop.Excel.Range rangeD7cut = xlws.Columns[ColD7];
                Microsoft.Office.Interop.Excel.Range rangeF7cut = xlws.Columns[ColF7];
                Microsoft.Office.Interop.Excel.Range rangeG7cut = xlws.Columns[ColG7];
                Microsoft.Office.Interop.Excel.Range rangeH7cut = xlws.Columns[ColH7];
                Microsoft.Office.Interop.Excel.Range rangeI7cut = xlws.Columns[ColI7];
                Microsoft.Office.Interop.Excel.Range rangeJ7cut = xlws.Columns[ColJ7];

                // Each cut moves a whole column onto its destination, overwriting it: E goes to I,
                // H goes to J, and G goes to K.
                rangeD7cut.Cut(rangeH7cut);
                rangeG7cut.Cut(rangeI7cut);
                rangeF7cut.Cut(rangeJ7cut);
            }
            xlwb.Save();
            xlwb.Close();
            xlApp.Quit();

            ReleaseObject(xlws);
            ReleaseObject(xlwb);
            ReleaseObject(xlApp);
        }
    }
}
