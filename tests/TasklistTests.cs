/*
 * Checks that button10_Click writes the clipboard's tab-separated rows over Tasklist.xlsx: the
 * four older rows, the extra third cell of the last one included, are gone, and the empty third
 * field of the first pasted row stays an empty cell.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Resource_Management__DRASARIO_.Tests
{
    public class TasklistTests
    {
        [Fact]
        public void PasteTasklistReplacesTheTasklistWithTheCopiedRows()
        {
            using (var t = new TestForm())
            {
                TestForm.Write(t.Excel("Tasklist.xlsx"), "Sheet1", 1,
                    new[] { "old 1", "x" }, new[] { "old 2", "x" }, new[] { "old 3", "x" }, new[] { "old 4", "x", "y" });
                t.Form.Show();
                Clipboard.SetText("PDU Review | CA | SB 7\tOpen\t\tAnn\r\nHCSE | TX | HB 2\tOpen\tLow\tDee\r\n");

                t.Call("button10_Click", null, EventArgs.Empty);

                Assert.Equal(new[] { "PDU Review | CA | SB 7|Open||Ann", "HCSE | TX | HB 2|Open|Low|Dee" },
                    TestForm.Read(t.Excel("Tasklist.xlsx"), "Sheet1").Select(r => string.Join("|", r)));
            }
        }
    }
}
