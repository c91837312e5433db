// Stands in for the Workbooks collection of the spreadsheet program's automation API
// (Microsoft.Office.Interop.Excel.Workbooks): opens and creates .xlsx workbooks with ClosedXML.
using System.Collections.Generic;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly List<Workbook> _open = new List<Workbook>();

        /// <summary>
        /// The real Open takes fourteen optional arguments after the file name (links, read-only,
        /// password, ...); callers leave them missing, so they are ignored here.
        /// </summary>
        public Workbook Open(string fileName, params object[] options)
        {
            return Keep(new XLWorkbook(fileName));
        }

        /// <summary>
        /// A new workbook has one empty sheet, as in the real program; the template is ignored.
        /// </summary>
        public Workbook Add(object template)
        {
            XLWorkbook book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return Keep(book);
        }

        internal void Close()
        {
            foreach (Workbook workbook in _open)
                workbook.Close();
            _open.Clear();
        }

        private Workbook Keep(XLWorkbook book)
        {
            Workbook workbook = new Workbook(book);
            _open.Add(workbook);
            return workbook;
        }
    }
}
