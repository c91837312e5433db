// Stands in for a Worksheet of the spreadsheet program's automation API
// (Microsoft.Office.Interop.Excel.Worksheet), handing on to a ClosedXML worksheet.
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        private readonly IXLWorksheet _sheet;

        internal Worksheet(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        /// <summary>
        /// Every cell of the sheet.
        /// </summary>
        public Range Cells
        {
            get { return new Range(_sheet.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber)); }
        }

        /// <summary>
        /// The whole sheet, so that Range["A1", "C1"] picks cells by address as the real indexed
        /// property does.
        /// </summary>
        public Range Range
        {
            get { return Cells; }
        }

        public Range get_Range(string cell1, string cell2)
        {
            return Cells[cell1, cell2];
        }
    }
}
