/*
 * Loads caller ID entries from the active sheet of an Excel workbook and saves them back. The load
 * opens the file in the hidden Excel instance from the inherited fields and scans rows 1 to the
 * last used row. Each row whose column A contains "CLP" in any case becomes a
 * PhoneNumberConfigurationData from columns A to C. The save passes the entries to ValueRows with
 * "Phone number" as the second argument and writes the rows with SaveRows.
 */
using System;
using Obmelor.Properties;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
    public class UserClipsFileHelper : ExcelUtils
    {
		public UserClipsFileHelper(string fileName) : base(fileName) {}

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

                // Blank rows before the last used cell are still read and fail the "CLP" test.
                int lastUsedRow = _workSheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;

                for (int row = 1; row <= lastUsedRow; row++)
                {
                    // The A:C range gives a 1-based one-row array of name, number and description.
                    Array arr = (Array)_workSheet.get_Range(string.Format("A{0}", row), string.Format("C{0}", row)).Cells.Value;
                    string name = CellText(arr, 1);
                    // Case-insensitive substring test: "clp1" and "XCLP9" match, while the header
                    // "Name" does not.
                    if(name.ToUpper().Contains("CLP"))
                    {
                        dataList.Add(new PhoneNumberConfigurationData()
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
                // Entries collected before the exception are still returned after the message.
                MessageBoxHelper.ShowError(ex.Message);
            }
            finally
            {
                // Runs after success and failure, so the Excel objects are released on every load.
                ReleaseObjects();
            }
            return dataList;
        }

        /// <summary>
        /// Takes the caller ID entries; the header row has no "CLP" in column A, so a load passes
        /// over it.
        /// </summary>
        public override void SaveParametersToFile(object data)
        {
            SaveRows(ValueRows((IEnumerable<ConfigurationData>)data, "Phone number"));
        }
    }
}
