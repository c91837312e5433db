// Stands in for a Range of the spreadsheet program's automation API
// (Microsoft.Office.Interop.Excel.Range), handing on to a ClosedXML range.
using System;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly IXLRange _range;

        internal Range(IXLRange range)
        {
            _range = range;
        }

        public Range Cells
        {
            get { return this; }
        }

        /// <summary>
        /// The number of the range's first row.
        /// </summary>
        public int Row
        {
            get { return _range.RangeAddress.FirstAddress.RowNumber; }
        }

        /// <summary>
        /// One cell, counted from 1 at the range's top left corner.
        /// </summary>
        public Range this[int rowIndex, int columnIndex]
        {
            get { return new Range(_range.Cell(rowIndex, columnIndex).AsRange()); }
        }

        /// <summary>
        /// The cells from one address to the other, e.g. ["A3", "F3"].
        /// </summary>
        public Range this[string cell1, string cell2]
        {
            get { return new Range(_range.Range(cell1, cell2)); }
        }

        /// <summary>
        /// As in the real program: one cell gives its value, more cells give a two-dimensional array
        /// counted from 1, row first; a blank cell is null and a number is a double. Setting gives every
        /// cell the value, and an empty string leaves them blank. A string stays text here, where the
        /// real program would read "0123" as the number 123 unless the cell's format is text.
        /// </summary>
        public object Value
        {
            get
            {
                if (_range.RowCount() == 1 && _range.ColumnCount() == 1)
                    return ToObject(_range.FirstCell().Value);

                Array values = Array.CreateInstance(typeof(object), new[] { _range.RowCount(), _range.ColumnCount() }, new[] { 1, 1 });
                for (int row = 1; row <= _range.RowCount(); row++)
                    for (int column = 1; column <= _range.ColumnCount(); column++)
                        values.SetValue(ToObject(_range.Cell(row, column).Value), row, column);
                return values;
            }
            set { _range.Value = "".Equals(value) ? Blank.Value : XLCellValue.FromObject(value); }
        }

        /// <summary>
        /// The format code, e.g. "@" for text.
        /// </summary>
        public string NumberFormat
        {
            get { return _range.Style.NumberFormat.Format; }
            set { _range.Style.NumberFormat.Format = value; }
        }

        public XlHAlign HorizontalAlignment
        {
            get
            {
                return _range.Style.Alignment.Horizontal == XLAlignmentHorizontalValues.Center
                    ? XlHAlign.xlHAlignCenter : XlHAlign.xlHAlignGeneral;
            }
            set
            {
                _range.Style.Alignment.Horizontal = value == XlHAlign.xlHAlignCenter
                    ? XLAlignmentHorizontalValues.Center : XLAlignmentHorizontalValues.General;
            }
        }

        /// <summary>
        /// Only the last cell exists here: the cell at the last used row and column of the sheet, or A1
        /// on an empty sheet.
        /// </summary>
        public Range SpecialCells(XlCellType type, object value)
        {
            IXLWorksheet sheet = _range.Worksheet;
            IXLRow lastRow = sheet.LastRowUsed();
            IXLColumn lastColumn = sheet.LastColumnUsed();
            IXLCell last = sheet.Cell(lastRow == null ? 1 : lastRow.RowNumber(), lastColumn == null ? 1 : lastColumn.ColumnNumber());
            return new Range(last.AsRange());
        }

        private static object ToObject(XLCellValue value)
        {
            switch (value.Type)
            {
                case XLDataType.Blank:
                    return null;
                case XLDataType.Boolean:
                    return value.GetBoolean();
                case XLDataType.Number:
                    return value.GetNumber();
                case XLDataType.DateTime:
                    return value.GetDateTime();
                default:
                    return value.ToString();
            }
        }
    }
}
