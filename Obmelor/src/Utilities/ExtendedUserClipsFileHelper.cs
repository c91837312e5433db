/*
 * Loads extended caller ID entries from the active sheet of an Excel workbook and saves them back.
 * The load opens the file in the hidden Excel instance from the inherited fields and walks rows 1
 * to the last used row. Each row whose column A contains "CLP" in any case becomes an
 * ExtendedValuesConfigurationData built from columns A to F. The save passes the entries to
 * ExtendedValuesRows with "Phone number" as the second argument and writes the result through
 * SaveRows.
 */
using System;
using Obmelor.Properties;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
    public class ExtendedUserClipsFileHelper : ExcelUtils
    {
		public ExtendedUserClipsFileHelper(string fileName) : base(fileName) {}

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

                // Row of the last used cell; rows above it that are blank are still visited and
                // dropped by the "CLP" test.
                int lastUsedRow = _workSheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;

                for (int row = 1; row <= lastUsedRow; row++)
                {
                    // Reads A:F of the current row as a 1-based array; column n of the row is arr
                    // column n.
                    Array arr = (Array)_workSheet.get_Range(string.Format("A{0}", row), string.Format("F{0}", row)).Cells.Value;
                    string name = CellText(arr, 1);
                    // Matches anywhere in the text and ignores case: "clp2" and "XCLP" qualify,
                    // and a header such as "Name" is skipped.
                    if (name.ToUpper().Contains("CLP"))
                    {
                        dataList.Add(new ExtendedValuesConfigurationData()
                                         {
                                             Name = name,
                                             Value = CellText(arr, 2),
                                             Description = CellText(arr, 3),
                                             BaseModuleAppendix = CellText(arr, 4),
                                             ModuleFlag =  CellText(arr, 5),
                                             ExtendedModulesAppendix = CellText(arr, 6),
                                         });
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries collected before the exception stay in dataList and are returned after
                // the message.
                MessageBoxHelper.ShowError(ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, so the Excel objects are released after every
                // load.
                ReleaseObjects();
            }
            return dataList;
        }

        /// <summary>
        /// Takes the extended caller ID entries; the header row has no "CLP" in column A, so a load
        /// passes over it.
        /// </summary>
        public override void SaveParametersToFile(object data)
        {
            SaveRows(ExtendedValuesRows((IEnumerable<ExtendedValuesConfigurationData>)data, "Phone number"));
        }
    }
}
