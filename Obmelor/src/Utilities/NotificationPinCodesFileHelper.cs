/*
 * Loads PIN codes with a notification flag from the active sheet of an Excel workbook and saves
 * them back. The load opens the file in the hidden Excel instance from the inherited fields and
 * scans rows 1 to the last used row. Each row whose column A contains "PIN" in any case becomes a
 * PinCodeData filled from columns A to D. The save writes a four-column header and then one row
 * per PinCodeData, in the column order the load reads.
 */
using System;
using Obmelor.Properties;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.Office.Interop.Excel;

namespace Obmelor.Utilities
{
    public class NotificationPinCodesFileHelper : ExcelUtils
    {
		public NotificationPinCodesFileHelper(string fileName) : base(fileName) {}
        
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

                // Bounds the scan by the last used cell; blank rows before it are visited and fail
                // the name test.
                int lastUsedRow = _workSheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row;

                for (int row = 1; row <= lastUsedRow; row++)
                {
                    // The A:D value is a 1-based array of one row, and column D feeds
                    // NotificationEnabled.
                    Array arr = (Array)_workSheet.get_Range(string.Format("A{0}", row), string.Format("D{0}", row)).Cells.Value;
                    string name = CellText(arr, 1);
                    // Case-insensitive substring test: "pin1" and "SPIN3" match, while the header
                    // "Name" does not.
                    if (name.ToUpper().Contains("PIN"))
                    {
                        dataList.Add(new PinCodeData()
                                         {
                                             Name = name,
                                             Value = CellText(arr, 2),
                                             Description = CellText(arr, 3),
                                             NotificationEnabled = CellText(arr, 4)
                                         });
                    }
                }
            }
            catch (Exception ex)
            {
                // The entries read before the exception are still returned after the message.
                MessageBoxHelper.ShowError(ex.Message);
            }
            finally
            {
                // Reached after success or failure, so the Excel objects are released on every
                // load.
                ReleaseObjects();
            }
            return dataList;
        }

        /// <summary>
        /// Takes the PIN entries; the header row has no "PIN" in column A, so a load passes over it.
        /// </summary>
        public override void SaveParametersToFile(object data)
        {
            List<string[]> rows = new List<string[]> { new[] { "Name", "Code", "Description", "Notification" } };
            // Throws InvalidCastException when data is not a sequence of PinCodeData.
            foreach (PinCodeData pin in (IEnumerable<PinCodeData>)data)
                rows.Add(new[] { pin.Name, pin.Value, pin.Description, pin.NotificationEnabled });
            SaveRows(rows);
        }
    }
}
