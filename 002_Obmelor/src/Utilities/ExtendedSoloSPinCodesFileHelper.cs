using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
    /// <summary>
    /// Reads special PIN rows from a nine-column template (A to I) into entries holding seven
    /// values each.
    /// </summary>
    public class ExtendedSoloSPinCodesFileHelper : ExcelUtils
    {
        public ExtendedSoloSPinCodesFileHelper(string fileName)
            : base(fileName)
        {
        }

        public override IList<ConfigurationData> LoadParametersFromFile(params object[] args)
        {
            IList<ConfigurationData> spinCodes = new List<ConfigurationData>();
            try
            {
                _app.Visible = false;
                _workBook = _app.Workbooks.Open(_fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing);
                _workSheet = _workBook.ActiveSheet;
                // The last used cell bounds the scan; blank rows inside it fail the name test and
                // are skipped.
                int rowCount = _workSheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;
                for (int row = 1; row <= rowCount; row++)
                {
                    Array values = (Array)_workSheet.Range["A" + row, "I" + row].Cells.Value;
                    string name = CellText(values, 1);
                    // Rows count as codes only when column A starts with "SPIN", ignoring case.
                    if (name.ToUpper().StartsWith("SPIN"))
                    {
                        ValuesArrayConfigurationData spinCode = new ValuesArrayConfigurationData();
                        spinCode.ValuesArray = new string[7];
                        spinCode.Name = name;
                        spinCode.ValuesArray[0] = CellText(values, 2);
                        spinCode.Description = CellText(values, 3);
                        spinCode.ValuesArray[1] = CellText(values, 4);
                        spinCode.ValuesArray[2] = CellText(values, 5);
                        spinCode.ValuesArray[3] = CellText(values, 6);
                        spinCode.ValuesArray[4] = CellText(values, 7);
                        spinCode.ValuesArray[5] = CellText(values, 8);
                        spinCode.ValuesArray[6] = CellText(values, 9);
                        spinCodes.Add(spinCode);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown and the partial list is returned instead of throwing to the
                // caller.
                MessageBoxHelper.ShowError(ex.Message);
            }
            finally
            {
                // Excel is quit and released on every path.
                ReleaseObjects();
            }
            return spinCodes;
        }

        /// <summary>
        /// Takes the special PIN entries and writes their seven values around the description, under
        /// a header row that a load passes over.
        /// </summary>
        public override void SaveParametersToFile(object data)
        {
            SaveRows(ValuesArrayRows((IEnumerable<ValuesArrayConfigurationData>)data, "Flags"));
        }
    }
}
