// Stand-in for Excel automation: a worksheet, on a ClosedXML worksheet.
using System;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal readonly IXLWorksheet Sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            Sheet = sheet;
        }

        public Range Cells => new Range(this, Microsoft.Office.Interop.Excel.Range.Whole, RangeKind.Cells);

        public Range Rows => new Range(this, Microsoft.Office.Interop.Excel.Range.Whole, RangeKind.Rows);

        public Range Columns => new Range(this, Microsoft.Office.Interop.Excel.Range.Whole, RangeKind.Columns);

        // From the first used cell to the last; A1 on an empty sheet
        public Range UsedRange => new Range(this, UsedArea() ?? new[] { 1, 1, 1, 1 }, RangeKind.Cells);

        // Range["A2:J5"], Range["A1"], Range[cell1, cell2]
        public RangeIndexer Range => new RangeIndexer((cell1, cell2) =>
        {
            int[] first = Area(cell1), last = cell2 == null ? first : Area(cell2);
            return new Range(this, new[] { Math.Min(first[0], last[0]), Math.Min(first[1], last[1]), Math.Max(first[2], last[2]), Math.Max(first[3], last[3]) }, RangeKind.Cells);
        });

        // Pastes the clipboard's text from Destination on: a line a row, tab-separated cells, as text
        public void Paste(object Destination = null, object Link = null)
        {
            Range at = (Range)Destination;
            string[] lines = Clipboard.GetText().Replace("\r\n", "\n").Split('\n');
            int count = lines[lines.Length - 1].Length == 0 ? lines.Length - 1 : lines.Length;
            for (int i = 0; i < count; i++)
            {
                string[] cells = lines[i].Split('\t');
                for (int j = 0; j < cells.Length; j++)
                {
                    Sheet.Cell(at.Row + i, at.Column + j).Value = Microsoft.Office.Interop.Excel.Range.ToCell(cells[j]);
                }
            }
        }

        // {first row, first column, last row, last column} of the cells that hold something; null on an empty sheet
        internal int[] UsedArea()
        {
            var used = Sheet.CellsUsed(XLCellsUsedOptions.Contents).Select(c => c.Address).ToList();
            if (used.Count == 0)
            {
                return null;
            }
            return new[] { used.Min(a => a.RowNumber), used.Min(a => a.ColumnNumber), used.Max(a => a.RowNumber), used.Max(a => a.ColumnNumber) };
        }

        private int[] Area(object cell)
        {
            if (cell is Range range)
            {
                return range.Areas[0];
            }
            IXLRangeAddress address = Sheet.Range((string)cell).RangeAddress;
            return new[] { address.FirstAddress.RowNumber, address.FirstAddress.ColumnNumber, address.LastAddress.RowNumber, address.LastAddress.ColumnNumber };
        }
    }

    // A parameterized property of Excel's, such as Worksheet.Range[...] and Range.Resize[...]
    public class RangeIndexer
    {
        private readonly Func<object, object, Range> item;

        internal RangeIndexer(Func<object, object, Range> item)
        {
            this.item = item;
        }

        public Range this[object Cell1, object Cell2 = null] => item(Cell1, Cell2);
    }
}
