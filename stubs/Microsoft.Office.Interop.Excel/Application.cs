// Stand-in for Excel automation (Microsoft.Office.Interop.Excel), not Excel itself: the members that
// src/ calls and no others, doing the work on the .xlsx/.xlsm files through ClosedXML.
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSearchOrder
    {
        xlByRows = 1
    }

    public enum XlSearchDirection
    {
        xlPrevious = 2
    }

    public enum XlInsertShiftDirection
    {
        xlShiftToRight = -4161
    }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public Range Union(Range Arg1, Range Arg2)
        {
            return new Range(Arg1.Sheet, Arg1.Areas.Concat(Arg2.Areas), RangeKind.Cells);
        }

        /// <summary>
        /// Does nothing here, whereas Excel's Quit ends the Excel application.
        /// </summary>
        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        /// <summary>
        /// Only Filename is used; ReadOnly, Password and every other argument are ignored, whereas
        /// Excel applies them.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // The program builds Windows paths: off Windows '\' is no folder separator
            if (Path.DirectorySeparatorChar == '/')
            {
                Filename = Filename.Replace('\\', '/');
            }
            return new Workbook(new XLWorkbook(Filename));
        }
    }

    public class Workbook
    {
        private readonly XLWorkbook book;

        internal Workbook(XLWorkbook book)
        {
            this.book = book;
            Sheets = new Sheets(book);
        }

        public Sheets Sheets { get; }

        public Sheets Worksheets => Sheets;

        public dynamic ActiveSheet => new Worksheet(book.Worksheets.FirstOrDefault(s => s.TabActive) ?? book.Worksheet(1));

        public void Save()
        {
            book.Save();
        }

        // What Save() did not write is lost, as when Excel closes without saving
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            book.Dispose();
        }
    }

    public class Sheets
    {
        private readonly XLWorkbook book;

        internal Sheets(XLWorkbook book)
        {
            this.book = book;
        }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public dynamic this[object Index] => get_Item(Index);

        public object get_Item(object Index)
        {
            return new Worksheet(Index is string name ? book.Worksheet(name) : book.Worksheet(Convert.ToInt32(Index)));
        }
    }
}
