/*
 * Checks what Form1 shows once opened on the copied workbooks: the states grid, each row read as
 * name, checked flag, count and code with California checked and Texas not, and the PDU grid,
 * whose single row is the Monitoring.xlsx row written before Show.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Resource_Management__DRASARIO_.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheStatesAndThePduList()
        {
            using (var t = new TestForm())
            {
                TestForm.Write(t.Excel("Monitoring.xlsx"), "Sheet1", 2,
                    new[] { "PDU", "PDU Review | CA | SB 1", "", "PDU Review", "California", "Bill", "SB 1", "Ann", "ann@example.com", "2024-01-05" });
                t.Form.Show();

                var states = t.Get<DataGridView>("dataGridView3");
                Assert.Equal(new[] { "California|True|0|CA", "Texas|False|0|TX" },
                    states.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                var pdu = t.Get<DataGridView>("dataGridView1");
                Assert.Equal("PDU Review | CA | SB 1", pdu.Rows.Cast<DataGridViewRow>().Single().Cells["Task"].Value);
            }
        }
    }
}
