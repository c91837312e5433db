// Stands in for a Workbook of the spreadsheet program's automation API
// (Microsoft.Office.Interop.Excel.Workbook), handing on to a ClosedXML workbook.
using System.Linq;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        private readonly XLWorkbook _book;

        internal Workbook(XLWorkbook book)
        {
            _book = book;
        }

        /// <summary>
        /// The sheet marked active in the file, or the first one.
        /// </summary>
        public Worksheet ActiveSheet
        {
            get { return new Worksheet(_book.Worksheets.FirstOrDefault(s => s.TabActive) ?? _book.Worksheet(1)); }
        }

        public bool Saved { get; set; }

        /// <summary>
        /// Writes an .xlsx file. The real SaveAs takes eleven optional arguments after the file name
        /// (format, passwords, access mode, ...); they are ignored here.
        /// </summary>
        public void SaveAs(object fileName, params object[] options)
        {
            _book.SaveAs((string)fileName);
            Saved = true;
        }

        internal void Close()
        {
            _book.Dispose();
        }
    }
}
