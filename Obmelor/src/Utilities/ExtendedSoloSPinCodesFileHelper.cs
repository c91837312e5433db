/*
 * Reads and writes spreadsheet files of special PIN codes with seven values each, through the base
 * class's hidden spreadsheet application. A load keeps only rows whose name starts with SPIN; a
 * save writes a header and one row per code. Both end by quitting and releasing that application,
 * so an instance serves one call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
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
                int rowCount = _workSheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;
                for (int row = 1; row <= rowCount; row++)
                {
                    // Nine cells, A to I, come back as a 1-based two-dimensional array read as
                    // values[1, column].
                    Array values = (Array)_workSheet.Range["A" + row, "I" + row].Cells.Value;
                    string name = CellText(values, 1);
                    // The test ignores case, so the header row is skipped; the seven values come
                    // from B and from D to I.
                    if (name.ToUpper().StartsWith("SPIN"))
                        spinCodes.Add(ValuesArrayFromRow(values, name, 7));
                }
            }
            catch (Exception ex)
            {
                MessageBoxHelper.ShowError(ex.Message);
            }
            finally
            {
                ReleaseObjects();
            }
            // After a failure the codes read so far are still returned.
            return spinCodes;
        }

        /// <summary>
        /// Takes the special PIN entries and writes their seven values around the description, under
        /// a header row that a load passes over.
        /// </summary>
        public override void SaveParametersToFile(object data)
        {
            // The header has nine columns (no Outputs column), so each code fills A to I, matching
            // the load.
            SaveRows(ValuesArrayRows((IEnumerable<ValuesArrayConfigurationData>)data, "Flags"));
        }
    }
}
