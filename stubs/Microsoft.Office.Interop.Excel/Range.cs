// Stand-in for Excel automation: a range of cells, one or more areas of one worksheet, with Excel's rules
// as the program relies on them (relative Cells, Rows and Columns, 1-based value arrays, row and column shifts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    internal enum RangeKind
    {
        Cells,
        Rows,
        Columns
    }

    public class Range : IEnumerable
    {
        internal const int MaxRow = 1048576, MaxColumn = 16384;
        internal static readonly int[] Whole = { 1, 1, MaxRow, MaxColumn };

        internal readonly Worksheet Sheet;
        // each area is {first row, first column, last row, last column}
        internal readonly List<int[]> Areas;
        private readonly RangeKind kind;

        internal Range(Worksheet sheet, IEnumerable<int[]> areas, RangeKind kind)
        {
            Sheet = sheet;
            Areas = areas.ToList();
            this.kind = kind;
        }

        internal Range(Worksheet sheet, int[] area, RangeKind kind) : this(sheet, new[] { area }, kind)
        {
        }

        private int[] First => Areas[0];

        // [row, column] is a cell counted from the top-left; [i] of Rows / Columns is the i-th row / column ("J" too)
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get { return At(RowIndex, ColumnIndex); }
            set { At(RowIndex, ColumnIndex).Value = value; }
        }

        public Range Cells => new Range(Sheet, Areas, RangeKind.Cells);

        public Range Rows => new Range(Sheet, Areas, RangeKind.Rows);

        public Range Columns => new Range(Sheet, Areas, RangeKind.Columns);

        public Range EntireRow => new Range(Sheet, Areas.Select(a => new[] { a[0], 1, a[2], MaxColumn }), RangeKind.Rows);

        /// <summary>
        /// Counts only the first area and, for a Cells range, gives its number of columns, whereas
        /// Excel's Count gives the number of cells.
        /// </summary>
        public int Count => kind == RangeKind.Rows ? First[2] - First[0] + 1 : First[3] - First[1] + 1;

        public int Row => First[0];

        public int Column => First[1];

        public dynamic Value
        {
            get { return Read(false); }
            set { Write(value); }
        }

        public dynamic Value2
        {
            get { return Read(true); }
            set { Write(value); }
        }

        public RangeIndexer Resize => new RangeIndexer((rows, columns) =>
            new Range(Sheet, new[] { Row, Column, Row + Convert.ToInt32(rows) - 1, Column + Convert.ToInt32(columns) - 1 }, RangeKind.Cells));

        // Deletes whole rows (the lower first) or whole columns (the right first); the rest shift up or left
        public object Delete(object Shift = null)
        {
            // Shift is ignored: a range that is not made of whole rows deletes its entire columns,
            // whereas Excel deletes only those cells.
            if (Areas.All(a => a[1] == 1 && a[3] == MaxColumn))
            {
                foreach (int row in Areas.SelectMany(a => Enumerable.Range(a[0], a[2] - a[0] + 1)).Distinct().OrderByDescending(r => r))
                {
                    Sheet.Sheet.Row(row).Delete();
                }
            }
            else
            {
                foreach (int column in Areas.SelectMany(a => Enumerable.Range(a[1], a[3] - a[1] + 1)).Distinct().OrderByDescending(c => c))
                {
                    Sheet.Sheet.Column(column).Delete();
                }
            }
            return true;
        }

        // Inserts as many whole columns before this one as it spans; the rest shift right
        public object Insert(object Shift = null, object CopyOrigin = null)
        {
            // Shift and CopyOrigin are ignored and only the first area counts: whole columns are
            // always inserted, whereas Excel can shift just the range's cells right.
            Sheet.Sheet.Column(First[1]).InsertColumnsBefore(First[3] - First[1] + 1);
            return true;
        }

        /// <summary>
        /// Moves values only and leaves formats in place, whereas Excel's Cut also moves formats.
        /// </summary>
        public object Cut(object Destination = null)
        {
            XLCellValue[,] values = Take();
            Clear(XLClearOptions.Contents);
            Put((Range)Destination, values);
            return true;
        }

        /// <summary>
        /// Copies values only, without formats, unlike Excel.
        /// </summary>
        public object Copy(object Destination = null)
        {
            Put((Range)Destination, Take());
            return true;
        }

        public object Clear()
        {
            Clear(XLClearOptions.All);
            return true;
        }

        public object ClearContents()
        {
            Clear(XLClearOptions.Contents);
            return true;
        }

        // The last cell that holds something, by rows, as Find("*", …, xlByRows, xlPrevious, …) gives it
        public Range Find(object What, object After = null, object LookIn = null, object LookAt = null, object SearchOrder = null,
            object SearchDirection = null, object MatchCase = null, object MatchByte = null, object SearchFormat = null)
        {
            // What and every other argument are ignored, so any search gives the last used cell.
            IXLAddress cell = Areas.Select(Bounded).Where(a => a != null)
                .SelectMany(a => Sheet.Sheet.Range(a[0], a[1], a[2], a[3]).CellsUsed(XLCellsUsedOptions.Contents))
                .Select(c => c.Address)
                .OrderBy(a => a.RowNumber).ThenBy(a => a.ColumnNumber).LastOrDefault();
            return cell == null ? null : new Range(Sheet, new[] { cell.RowNumber, cell.ColumnNumber, cell.RowNumber, cell.ColumnNumber }, RangeKind.Cells);
        }

        // The rows of Rows, each a range of its own
        public IEnumerator GetEnumerator()
        {
            // Yields rows whatever the kind, whereas Excel enumerates the cells of Cells and the
            // columns of Columns.
            foreach (int[] a in Areas)
            {
                for (int row = a[0]; row <= a[2]; row++)
                {
                    yield return new Range(Sheet, new[] { row, a[1], row, a[3] }, RangeKind.Rows);
                }
            }
        }

        private Range At(object row, object column)
        {
            int[] a = First;
            if (column == null || column is Missing)
            {
                if (kind == RangeKind.Columns)
                {
                    int number = a[1] - 1 + (row is string letter ? XLHelper.GetColumnNumberFromLetter(letter) : Convert.ToInt32(row));
                    return new Range(Sheet, new[] { a[0], number, a[2], number }, RangeKind.Columns);
                }
                int rowNumber = a[0] + Convert.ToInt32(row) - 1;
                return new Range(Sheet, new[] { rowNumber, a[1], rowNumber, a[3] }, RangeKind.Rows);
            }
            int cellRow = a[0] + Convert.ToInt32(row) - 1, cellColumn = a[1] + Convert.ToInt32(column) - 1;
            return new Range(Sheet, new[] { cellRow, cellColumn, cellRow, cellColumn }, RangeKind.Cells);
        }

        // One cell gives its value; more give an object[,] counted from 1
        private object Read(bool value2)
        {
            int[] a = First;
            if (a[0] == a[2] && a[1] == a[3])
            {
                return FromCell(Sheet.Sheet.Cell(a[0], a[1]).Value, value2);
            }
            object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { a[2] - a[0] + 1, a[3] - a[1] + 1 }, new[] { 1, 1 });
            for (int row = a[0]; row <= a[2]; row++)
            {
                for (int column = a[1]; column <= a[3]; column++)
                {
                    values[row - a[0] + 1, column - a[1] + 1] = FromCell(Sheet.Sheet.Cell(row, column).Value, value2);
                }
            }
            return values;
        }

        private void Write(object value)
        {
            foreach (int[] a in Areas)
            {
                Sheet.Sheet.Range(a[0], a[1], a[2], a[3]).Value = ToCell(value);
            }
        }

        // The part of an area that reaches no further than the sheet's used cells; null where nothing is used
        private int[] Bounded(int[] a)
        {
            int[] used = Sheet.UsedArea();
            if (used == null || a[0] > used[2] || a[1] > used[3])
            {
                return null;
            }
            return new[] { a[0], a[1], Math.Min(a[2], used[2]), Math.Min(a[3], used[3]) };
        }

        private XLCellValue[,] Take()
        {
            int[] a = Bounded(First);
            if (a == null)
            {
                return new XLCellValue[0, 0];
            }
            XLCellValue[,] values = new XLCellValue[a[2] - a[0] + 1, a[3] - a[1] + 1];
            for (int row = 0; row < values.GetLength(0); row++)
            {
                for (int column = 0; column < values.GetLength(1); column++)
                {
                    values[row, column] = Sheet.Sheet.Cell(a[0] + row, a[1] + column).Value;
                }
            }
            return values;
        }

        private static void Put(Range destination, XLCellValue[,] values)
        {
            for (int row = 0; row < values.GetLength(0); row++)
            {
                for (int column = 0; column < values.GetLength(1); column++)
                {
                    destination.Sheet.Sheet.Cell(destination.Row + row, destination.Column + column).Value = values[row, column];
                }
            }
        }

        private void Clear(XLClearOptions options)
        {
            foreach (int[] a in Areas.Select(Bounded).Where(a => a != null))
            {
                Sheet.Sheet.Range(a[0], a[1], a[2], a[3]).Clear(options);
            }
        }

        internal static XLCellValue ToCell(object value)
        {
            if (value == null || value is DBNull || value is Missing || value as string == "")
            {
                return Blank.Value;
            }
            if (value is string text)
            {
                return text;
            }
            if (value is bool flag)
            {
                return flag;
            }
            if (value is DateTime date)
            {
                return date;
            }
            return Convert.ToDouble(value);
        }

        // string, double, bool, DateTime (a double in Value2), or null where the cell is empty
        internal static object FromCell(XLCellValue value, bool value2)
        {
            switch (value.Type)
            {
                case XLDataType.Blank:
                    return null;
                case XLDataType.Boolean:
                    return value.GetBoolean();
                case XLDataType.Number:
                    return value.GetNumber();
                case XLDataType.Text:
                    return value.GetText();
                case XLDataType.DateTime:
                    return value2 ? (object)value.GetDateTime().ToOADate() : value.GetDateTime();
                case XLDataType.TimeSpan:
                    return value.GetTimeSpan().TotalDays;
                default:
                    return value.ToString();
            }
        }
    }
}
