/*
 * Loads plain PIN access codes from the active sheet of an Excel workbook and saves them back. The
 * load opens the file in the hidden Excel instance from the inherited fields and walks rows 1 to
 * the last used row. It keeps rows whose column A contains "PIN" in any case, reading columns A to
 * C into a PinCodeData with name, code and description. The save hands the entries to ValueRows
 * with "Code" as the second argument and writes the rows with SaveRows.
 */
using System;
using Obmelor.Properties;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
    public class PinAccessCodesFileHelper : ExcelUtils
    {
		public PinAccessCodesFileHelper(string fileName) : base(fileName) {}

        public override IList<ConfigurationData> LoadParametersFromFile(params object[] args)
        {
            IList<ConfigurationData> dataList = new List<ConfigurationData>();

            try
            {
                _app.Visible = false;
                _workBook = _app.Workbooks.Open(_fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                                            Type.Missing, Type.Missing, Type.Missing);
                _workSheet = (Worksheet)_workBook.ActiveSheet;

                // Blank rows above the last used cell are still visited and dropped by the name
                // test.
                int lastUsedRow = _workSheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;

                for (int row = 1; row <= lastUsedRow; row++)
                {
                    // The A:C range gives a 1-based one-row array of name, code and description.
                    Array arr = (Array)_workSheet.get_Range(string.Format("A{0}", row), string.Format("C{0}", row)).Cells.Value;
                    string name = CellText(arr, 1);
                    // Matches "PIN" anywhere and in any case, e.g. "pin12" or "SPIN2".
                    if (name.ToUpper().Contains("PIN"))
                    {
                        dataList.Add(new PinCodeData()
                                         {
                                             Name = name,
                                             Value = CellText(arr, 2),
                                             Description = CellText(arr, 3)
                                         });
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries already added are kept and returned after the message.
                MessageBoxHelper.ShowError(ex.Message);
            }
            finally
            {
                // Runs on success and failure, so ReleaseObjects is reached after every load.
                ReleaseObjects();
            }
            return dataList;
        }

        /// <summary>
        /// Takes the PIN entries; the header row has no "PIN" in column A, so a load passes over it.
        /// </summary>
        public override void SaveParametersToFile(object data)
        {
            SaveRows(ValueRows((IEnumerable<ConfigurationData>)data, "Code"));
        }
    }
}
