/*
 * Loads extended PIN entries from the active sheet of an Excel workbook and saves them back. The
 * load opens the file in the hidden Excel instance held in the inherited fields and scans every
 * row up to the last used cell. Rows whose column A contains "PIN" in any case have columns A to F
 * read into an ExtendedValuesConfigurationData. The save turns the entries into rows with the
 * inherited ExtendedValuesRows and hands them to SaveRows.
 */
using System;
using System.Collections.Generic;
using Obmelor.Properties;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
    public class ExtendedPinCodesFileHelper : ExcelUtils
    {
		public ExtendedPinCodesFileHelper(string fileName) : base(fileName) {}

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

                // The scan runs to the last used cell's row, so blank rows inside that span are
                // read too and fail the name test.
                int lastUsedRow = _workSheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;

                for (int row = 1; row <= lastUsedRow; row++)
                {
                    // The A:F range value is a 1-based two-dimensional array holding one row, so
                    // CellText(arr, n) reads column n of this row.
                    Array arr = (Array)_workSheet.get_Range(string.Format("A{0}", row), string.Format("F{0}", row)).Cells.Value;
                    string name = CellText(arr, 1);
                    // Upper-casing makes the test case-insensitive, so "pin7" and "SPIN1" both
                    // match, while a header text such as "Name" does not.
                    if (name.ToUpper().Contains("PIN"))
                    {
                        dataList.Add(new ExtendedValuesConfigurationData()
                                         {
                                             Name = name,
                                             Value = CellText(arr, 2),
                                             Description = CellText(arr, 3),
                                             BaseModuleAppendix = CellText(arr, 4),
                                             ModuleFlag = CellText(arr, 5),
                                             ExtendedModulesAppendix = CellText(arr, 6),
                                         });
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the error is shown, and the entries read before it are still
                // returned.
                MessageBoxHelper.ShowError(ex.Message);
            }
            finally
            {
                // Runs after success and after failure, so ReleaseObjects is reached on every
                // load.
                ReleaseObjects();
            }
            return dataList;
        }

        /// <summary>
        /// Takes the extended PIN entries; the header row has no "PIN" in column A, so a load passes
        /// over it.
        /// </summary>
        public override void SaveParametersToFile(object data)
        {
            SaveRows(ExtendedValuesRows((IEnumerable<ExtendedValuesConfigurationData>)data, "Code"));
        }
    }
}
